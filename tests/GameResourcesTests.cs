/*
 * Checks GameResources: the starting stock, daily production, spends that draw on a component's
 * own stock before the general pool, and refused spends that change nothing. It also checks that
 * refunds return only what was recorded as spent, with any excess going to general, and that after
 * Flush or Init every refund goes to general.
 */
using System;
using Xunit;

public class GameResourcesTests
{
	/// <summary>
	/// Makes one factory per listed type, so a repeated type gives several factories.
	/// </summary>
	private static Factory[] Factories(params RobotComponentEnum[] types)
	{
		return Array.ConvertAll(types, t => new Factory { FactoryType = t });
	}

	private static void AssertStart(GameResources res)
	{
		Assert.Equal(30, res.NumGeneral);
		foreach (RobotComponentEnum type in Enum.GetValues<RobotComponentEnum>())
			Assert.Equal(type == RobotComponentEnum.Missiles ? 2 : 0, res.GetResources(type));
	}

	[Fact]
	public void NewGameStartsWithGeneralAndTwoMissiles()
	{
		AssertStart(new GameResources());
	}

	[Fact]
	public void DayAddsFiveGeneralAndTwoPerFactory()
	{
		var res = new GameResources();
		// Two Cannon factories and one Track factory give 30+5 general, Cannon 4 and Track 2.
		res.AddByDay(Factories(RobotComponentEnum.Cannon, RobotComponentEnum.Cannon, RobotComponentEnum.Track));
		Assert.Equal(35, res.NumGeneral);
		Assert.Equal(4, res.GetResources(RobotComponentEnum.Cannon));
		Assert.Equal(2, res.GetResources(RobotComponentEnum.Track));
		Assert.Equal(2, res.GetResources(RobotComponentEnum.Missiles));
	}

	[Fact]
	public void SpendTakesTypedStockFirstThenGeneral()
	{
		var res = new GameResources();
		// Spending 5 uses the 2 Missiles and 3 general, leaving 27.
		Assert.True(res.RemoveResources(RobotComponentEnum.Missiles, 5));
		Assert.Equal(0, res.GetResources(RobotComponentEnum.Missiles));
		Assert.Equal(27, res.NumGeneral);
	}

	[Fact]
	public void RefundWithinRecordedStockGoesBackToIt()
	{
		var res = new GameResources();
		res.RemoveResources(RobotComponentEnum.Missiles, 1);
		res.AddResources(RobotComponentEnum.Missiles, 1);
		Assert.Equal(2, res.GetResources(RobotComponentEnum.Missiles));
		Assert.Equal(30, res.NumGeneral);
	}

	[Fact]
	public void RefundAfterFlushGoesToGeneral()
	{
		var res = new GameResources();
		res.RemoveResources(RobotComponentEnum.Missiles, 2);
		// Flush clears the record of the 2 spent Missiles, so the refund goes to general: 30+2=32.
		res.Flush();
		res.AddResources(RobotComponentEnum.Missiles, 2);
		Assert.Equal(0, res.GetResources(RobotComponentEnum.Missiles));
		Assert.Equal(32, res.NumGeneral);
	}

	[Fact]
	public void SpendOverTypedAndGeneralIsRefusedAndChangesNothing()
	{
		var res = new GameResources();
		// 33 is more than 2 Missiles plus 30 general, while 32 is exactly enough and empties
		// general.
		Assert.False(res.RemoveResources(RobotComponentEnum.Missiles, 33));
		AssertStart(res);
		Assert.True(res.RemoveResources(RobotComponentEnum.Missiles, 32));
		Assert.Equal(0, res.NumGeneral);
	}

	[Fact]
	public void RefundAboveRecordedStockSplitsWithGeneral()
	{
		var res = new GameResources();
		res.RemoveResources(RobotComponentEnum.Missiles, 5);
		// 5 spent was 2 Missiles plus 3 general, so the refund puts 2 back in Missiles and 3 in
		// general.
		res.AddResources(RobotComponentEnum.Missiles, 5);
		AssertStart(res);
	}

	[Fact]
	public void AntigaveAndBipodFactoriesAddNothing()
	{
		var res = new GameResources();
		res.AddByDay(Factories(RobotComponentEnum.Antigave, RobotComponentEnum.Bipod));
		Assert.Equal(0, res.GetResources(RobotComponentEnum.Antigave));
		Assert.Equal(0, res.GetResources(RobotComponentEnum.Bipod));
		Assert.Equal(35, res.NumGeneral);
	}

	[Fact]
	public void InitAfterPlayRestoresStartAndForgetsSpends()
	{
		var res = new GameResources();
		res.AddByDay(Factories(RobotComponentEnum.Phaser));
		res.RemoveResources(RobotComponentEnum.Missiles, 2);
		// Init also drops the recorded Missiles spend, so the later refund goes to general.
		res.Init();
		AssertStart(res);
		res.AddResources(RobotComponentEnum.Missiles, 2);
		Assert.Equal(32, res.NumGeneral);
	}
}
