/*
 * Runs a console walk-through of GameResources: a day of production from two Cannon factories and
 * one Track factory, a spend, a spend too large to cover, a refund, a flush, then a second refund.
 * The general pool and Cannon and Track stock are printed after each step.
 */
using System;
using System.Collections.Generic;

public class Program
{
	private static void Print(string step, GameResources res)
	{
		// Pads the step label to 34 columns and the general count to 3 so the rows line up.
		Console.WriteLine($"{step,-34} general {res.NumGeneral,3}  Cannon {res.GetResources(RobotComponentEnum.Cannon)}  Track {res.GetResources(RobotComponentEnum.Track)}");
	}

	public static void Main()
	{
		var res = new GameResources();
		var factories = new List<Factory>()
		{
			new Factory { FactoryType = RobotComponentEnum.Cannon },
			new Factory { FactoryType = RobotComponentEnum.Cannon },
			new Factory { FactoryType = RobotComponentEnum.Track },
		};
		Print("start", res);

		res.AddByDay(factories);
		Print("one day, 2 Cannon + 1 Track", res);

		var ok = res.RemoveResources(RobotComponentEnum.Cannon, 6);
		Print($"spend 6 Cannon: {ok}", res);

		ok = res.RemoveResources(RobotComponentEnum.Track, 40);
		Print($"spend 40 Track: {ok}", res);

		res.AddResources(RobotComponentEnum.Cannon, 6);
		Print("refund 6 Cannon", res);

		res.Flush();
		Print("flush", res);

		res.AddResources(RobotComponentEnum.Cannon, 2);
		Print("refund 2 Cannon", res);
	}
}
