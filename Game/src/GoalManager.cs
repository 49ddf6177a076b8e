using UnityEngine;
using System;
using System.Collections.Generic;
using SuperPuckJamData;

/// <summary>
/// Deals, replaces and dismisses goals. ProgressManager hooks the goal counters onto the statistic
/// events; this class gives every goal its GoalComplete callback and keeps the goal slots full.
/// </summary>
public static class GoalManager
{
	// GoalPanel shows 3 slots, keyed 0-2.
	private const int goalSlots = 3;
	// The weekly goal is activeSpecialGoals[-10000], which GoalPanel and GameController read.
	private const int weeklyKey = -10000;

	// Set between RegisterGoalEvents and UnRegisterGoalEvents; goals dealt meanwhile count at once.
	private static bool registered = false;

	// Targets and gold are for level 0 and rise with the player's level. The description gets the
	// primary target as {0} and the secondary as {1}. Ids are -(index + 1), so keep the order.
	// maximumCombo is last because the weekly goal does not use it (a week's combo is still one game).
	private static readonly Goal[] goalList = new Goal[]
	{
		new Goal { name = "Slap Happy", description = "Throw {0} pucks.", counterPrimaryName = "Pucks Thrown", counterPrimaryVariable = "pucksThrown", counterPrimaryGoal = 60, gold = 250, iconNumber = 40 },
		new Goal { name = "Stick Handler", description = "Land {0} stick hits.", counterPrimaryName = "Stick Hits", counterPrimaryVariable = "stickHits", counterPrimaryGoal = 30, gold = 250, iconNumber = 22 },
		new Goal { name = "Target Practice", description = "Hit enemies {0} times.", counterPrimaryName = "Enemies Hit", counterPrimaryVariable = "enemiesHit", counterPrimaryGoal = 60, gold = 300, iconNumber = 15 },
		new Goal { name = "Last Call", description = "Break {0} bottles.", counterPrimaryName = "Bottles Broken", counterPrimaryVariable = "bottlesKilled", counterPrimaryGoal = 25, gold = 300, iconNumber = 5 },
		new Goal { name = "Crate Digger", description = "Smash {0} crates.", counterPrimaryName = "Crates Smashed", counterPrimaryVariable = "cratesKilled", counterPrimaryGoal = 10, gold = 350, iconNumber = 46 },
		new Goal { name = "Keg Stand", description = "Destroy {0} kegs.", counterPrimaryName = "Kegs Destroyed", counterPrimaryVariable = "kegsKilled", counterPrimaryGoal = 8, gold = 400, iconNumber = 6 },
		new Goal { name = "Road Trip", description = "Travel {0} meters.", counterPrimaryName = "Distance", counterPrimaryVariable = "totalDistance", counterPrimaryGoal = 1500, gold = 300, iconNumber = 24 },
		new Goal { name = "Gold Rush", description = "Collect {0} gold.", counterPrimaryName = "Gold Collected", counterPrimaryVariable = "goldCollected", counterPrimaryGoal = 500, gold = 300, iconNumber = 58 },
		new Goal { name = "Seeing Red", description = "Become enraged {0} times.", counterPrimaryName = "Times Enraged", counterPrimaryVariable = "timesEnraged", counterPrimaryGoal = 3, gold = 350, iconNumber = 36 },
		new Goal { name = "Power Play", description = "Fire {0} charged shots.", counterPrimaryName = "Charged Shots", counterPrimaryVariable = "chargedShots", counterPrimaryGoal = 10, gold = 300, iconNumber = 18 },
		new Goal { name = "Bar Fight", description = "Hit enemies {0} times and break {1} bottles.", counterPrimaryName = "Enemies Hit", counterPrimaryVariable = "enemiesHit", counterPrimaryGoal = 40, counterSecondaryName = "Bottles Broken", counterSecondaryVariable = "bottlesKilled", counterSecondaryGoal = 15, gold = 450, iconNumber = 7 },
		new Goal { name = "Regular", description = "Play {0} games.", counterPrimaryName = "Games Played", counterPrimaryVariable = "gamesPlayed", counterPrimaryGoal = 3, gold = 200, iconNumber = 57 },
		new Goal { name = "Combo Breaker", description = "Reach a combo of {0} in one game.", counterPrimaryName = "Best Combo", counterPrimaryVariable = "maximumCombo", counterPrimaryGoal = 8, gold = 400, iconNumber = 19 }
	};

	/// <summary>
	/// Call after ProgressManager.RegisterGoalEvents, before any counter moves. GoalComplete is not
	/// saved, so loaded goals get it here.
	/// </summary>
	public static void RegisterGoalEvents()
	{
		foreach (KeyValuePair<int, Goal> pair in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
			pair.Value.GoalComplete = GoalCompleted;
		foreach (KeyValuePair<int, Goal> pair in GameCore.core.profile.activeSpecialGoals)
			pair.Value.GoalComplete = GoalCompleted;
		registered = true;
	}

	/// <summary>
	/// Call after ProgressManager.UnRegisterGoalEvents, which has detached the counters.
	/// </summary>
	public static void UnRegisterGoalEvents()
	{
		registered = false;
		foreach (KeyValuePair<int, Goal> pair in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
			pair.Value.GoalComplete = null;
		foreach (KeyValuePair<int, Goal> pair in GameCore.core.profile.activeSpecialGoals)
			pair.Value.GoalComplete = null;
	}

	/// <summary>
	/// Deals a goal into every empty slot of the current game type.
	/// </summary>
	public static void FillGoals()
	{
		int type = (int)GameCore.core.gameType;
		if (!GameCore.core.profile.currentGoals.ContainsKey(type))
			GameCore.core.profile.currentGoals.Add(type, new SortedDictionary<int, Goal>());
		SortedDictionary<int, Goal> goals = GameCore.core.profile.currentGoals[type];
		for (int i = 0; i < goalSlots; i++)
		{
			if (!goals.ContainsKey(i))
				AddGoal(goals, i, PickGoal(goals));
		}
	}

	/// <summary>
	/// Replaces the goal in slot Index with another kind of goal; its progress is lost.
	/// </summary>
	public static void DismissGoal(int Index)
	{
		SortedDictionary<int, Goal> goals = GameCore.core.profile.currentGoals[(int)GameCore.core.gameType];
		ProgressManager.UnRegisterGoalEvents(goals[Index]);
		ReplaceGoal(goals, Index);
	}

	/// <summary>
	/// Moves completed goals to profile.completedGoals (numbered in order, by name) and deals new ones in their slots.
	/// </summary>
	public static void ReplaceCompletedGoals()
	{
		int type = (int)GameCore.core.gameType;
		SortedDictionary<int, Goal> goals = GameCore.core.profile.currentGoals[type];
		if (!GameCore.core.profile.completedGoals.ContainsKey(type))
			GameCore.core.profile.completedGoals.Add(type, new Dictionary<int, string>());
		Dictionary<int, string> completed = GameCore.core.profile.completedGoals[type];
		List<int> done = new List<int>();
		foreach (KeyValuePair<int, Goal> pair in goals)
		{
			if (pair.Value.Complete())
				done.Add(pair.Key);
		}
		foreach (int index in done)
		{
			completed.Add(completed.Count, goals[index].name);
			ReplaceGoal(goals, index);
		}
	}

	public static void RemoveCompletedWeeklyGoal()
	{
		if (GameCore.core.profile.activeSpecialGoals[weeklyKey].Complete())
			GameCore.core.profile.activeSpecialGoals.Remove(weeklyKey);
	}

	/// <summary>
	/// Sets a new weekly goal (from the server's "weekly" message), replacing any earlier one.
	/// </summary>
	public static void AddNewWeeklyGoal()
	{
		Goal goal = NewGoal(UnityEngine.Random.Range(0, goalList.Length - 1), 7f, 10f);
		goal.id = weeklyKey;
		goal.index = weeklyKey;
		GameCore.core.profile.activeSpecialGoals.Remove(weeklyKey);
		GameCore.core.profile.activeSpecialGoals.Add(weeklyKey, goal);
	}

	private static void GoalCompleted(Goal CompletedGoal)
	{
		// ProgressManager.UnRegisterGoalEvents() skips complete goals, so detach this one now.
		ProgressManager.UnRegisterGoalEvents(CompletedGoal);
		if (DisplayController.display != null)
			DisplayController.display.FlashGoalComplete(CompletedGoal);
	}

	// A kind of goal not already in the slots.
	private static int PickGoal(SortedDictionary<int, Goal> Goals)
	{
		List<int> choices = new List<int>();
		for (int i = 0; i < goalList.Length; i++)
			choices.Add(i);
		foreach (KeyValuePair<int, Goal> pair in Goals)
			choices.Remove(-pair.Value.id - 1);
		return choices[UnityEngine.Random.Range(0, choices.Count)];
	}

	// The new goal is picked while the old one is still in its slot, so it is another kind.
	private static void ReplaceGoal(SortedDictionary<int, Goal> Goals, int Index)
	{
		int template = PickGoal(Goals);
		Goals.Remove(Index);
		AddGoal(Goals, Index, template);
	}

	private static void AddGoal(SortedDictionary<int, Goal> Goals, int Index, int Template)
	{
		Goal goal = NewGoal(Template, 1f, 1f);
		goal.index = Index;
		Goals.Add(Index, goal);
		if (registered)
		{
			// Same Set/Updated rule as ProgressManager.RegisterGoalEvents.
			RegisterCounter(goal.counterPrimaryVariable, goal.PrimaryUpdated, goal.PrimarySet);
			RegisterCounter(goal.counterSecondaryVariable, goal.SecondaryUpdated, goal.SecondarySet);
			RegisterCounter(goal.counterTertiaryVariable, goal.TertiaryUpdated, goal.TertiarySet);
		}
	}

	private static void RegisterCounter(string Variable, Action<float> Updated, Action<float> Set)
	{
		if (!string.IsNullOrEmpty(Variable))
			ProgressManager.RegisterEvent(Variable, Variable != "maximumCombo" && Variable != "ringLevelFound" && Variable != "petLevelFound" ? Updated : Set);
	}

	private static Goal NewGoal(int Template, float Scale, float GoldScale)
	{
		Goal source = goalList[Template];
		float level = 1f + GameCore.core.profile.level * 0.1f;
		Goal goal = new Goal();
		goal.id = -(Template + 1);
		goal.name = source.name;
		goal.counterPrimaryName = source.counterPrimaryName;
		goal.counterPrimaryVariable = source.counterPrimaryVariable;
		goal.counterPrimaryGoal = Mathf.Round(source.counterPrimaryGoal * level * Scale);
		goal.counterSecondaryName = source.counterSecondaryName;
		goal.counterSecondaryVariable = source.counterSecondaryVariable;
		goal.counterSecondaryGoal = Mathf.Round(source.counterSecondaryGoal * level * Scale);
		goal.description = string.Format(source.description, goal.counterPrimaryGoal, goal.counterSecondaryGoal);
		goal.gold = Mathf.Round(source.gold * level * GoldScale / 10f) * 10f;
		goal.iconNumber = source.iconNumber;
		goal.GoalComplete = GoalCompleted;
		return goal;
	}
}
