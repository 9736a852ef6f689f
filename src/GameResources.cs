/*
 * Tracks a count for each robot component plus a general pool that covers any shortfall.
 * RemoveResources spends component stock first, takes the deficit from NumGeneral, and records the
 * pre-spend count in _oldResources. AddResources refunds into the component only up to that
 * recorded count and sends the rest to the general pool. Flush clears those records, and AddByDay
 * grows the pool and the factory-fed stock.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
 
public class GameResources
{
	private Dictionary<RobotComponentEnum, int> _resources;
	/// <summary>
	/// Component count held just before its last successful removal, which caps how much
	/// AddResources returns to that component.
	/// </summary>
	private Dictionary<RobotComponentEnum, int> _oldResources;
	
	public int NumGeneral;
	
	public GameResources()
	{
		Init();
	}
	
	public void Init()
	{
		InitResources();
		InitOldResources();
		NumGeneral = 30;
	}
	
	private void InitResources()
	{
		_resources = new Dictionary<RobotComponentEnum, int>()
		{
			{ RobotComponentEnum.Electronics, 0},
			{ RobotComponentEnum.Nuclear, 0},
			{ RobotComponentEnum.Phaser, 0},
			{ RobotComponentEnum.Missiles, 2},
			{ RobotComponentEnum.Cannon, 0},
			{ RobotComponentEnum.Track, 0},
			{ RobotComponentEnum.Antigave, 0},
			{ RobotComponentEnum.Bipod, 0},
		};
	}
	
	private void InitOldResources()
	{
		_oldResources = new Dictionary<RobotComponentEnum, int>()
		{
			{ RobotComponentEnum.Electronics, 0},
			{ RobotComponentEnum.Nuclear, 0},
			{ RobotComponentEnum.Phaser, 0},
			{ RobotComponentEnum.Missiles, 0},
			{ RobotComponentEnum.Cannon, 0},
			{ RobotComponentEnum.Track, 0},
			{ RobotComponentEnum.Antigave, 0},
			{ RobotComponentEnum.Bipod, 0},
		};
	}
	
	public void Flush()
	{
		// After this, every later AddResources call sends its whole amount to NumGeneral until the
		// next removal.
		_oldResources[RobotComponentEnum.Antigave] = 0;
		_oldResources[RobotComponentEnum.Bipod] = 0;
		_oldResources[RobotComponentEnum.Cannon] = 0;
		_oldResources[RobotComponentEnum.Electronics] = 0;
		_oldResources[RobotComponentEnum.Missiles] = 0;
		_oldResources[RobotComponentEnum.Nuclear] = 0;
		_oldResources[RobotComponentEnum.Phaser] = 0;
		_oldResources[RobotComponentEnum.Track] = 0;
	}
	
	public void AddByDay(IEnumerable<Factory> factories)
	{
		NumGeneral += 5;
		_resources[RobotComponentEnum.Electronics] += factories.Count(f => f.FactoryType == RobotComponentEnum.Electronics)*2;
		_resources[RobotComponentEnum.Nuclear] += factories.Count(f => f.FactoryType == RobotComponentEnum.Nuclear)*2;
		_resources[RobotComponentEnum.Phaser] += factories.Count(f => f.FactoryType == RobotComponentEnum.Phaser)*2;
		_resources[RobotComponentEnum.Missiles] += factories.Count(f => f.FactoryType == RobotComponentEnum.Missiles)*2;
		_resources[RobotComponentEnum.Cannon] += factories.Count(f => f.FactoryType == RobotComponentEnum.Cannon)*2;
		// Antigave and Bipod factories add nothing here.
		_resources[RobotComponentEnum.Track] += factories.Count(f => f.FactoryType == RobotComponentEnum.Track)*2;
	}
	
	public int GetResources(RobotComponentEnum resType)
	{
		if (_resources == null)
			return 0;
		
		return _resources[resType];
	}
	
	public void AddResources(RobotComponentEnum resType, int num = 1)
	{
		if (_resources == null)
			return;
		
		// Example: with 3 Cannon, removing 5 records 3 here. Adding 5 back then puts 3 into Cannon
		// and 2 into NumGeneral. A recorded count of zero sends everything to the general pool.
		if (_oldResources[resType] > 0 && _oldResources[resType] >= num)
			_resources[resType] += num;
		else if (_oldResources[resType] > 0 && _oldResources[resType] < num)
		{
			_resources[resType] +=_oldResources[resType];
			NumGeneral += num - _oldResources[resType];
		}
		else
		{
			NumGeneral += num;
		}
			
	}
	
	public bool RemoveResources(RobotComponentEnum resType, int num = 1)
	{
		var ans  = false;
		if (_resources == null)
			return false;
		
		// Example: with 2 Missiles and NumGeneral 30, removing 5 drives Missiles to -3. That
		// deficit is then taken from NumGeneral, and Missiles is clamped to 0.
		if (NumGeneral + _resources[resType] >= num)
		{
			ans = true;
			_oldResources[resType] = _resources[resType];
			_resources[resType] -= num;
			if (_resources[resType] < 0)
			{
				NumGeneral += _resources[resType];
				_resources[resType] = 0;
			}
		}
		return ans;
	}
}
