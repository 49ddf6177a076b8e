/*
 * Keeps the game's lifetime statistics on GameCore.core.statistics and tells goal objects about
 * each change through one static Action<float> field per statistic. Most statistics are counters:
 * their Add method adds Amount and forwards that same Amount. maximumCombo, ringLevelFound and
 * petLevelFound are records instead, and they change and notify only when a higher value arrives.
 * RegisterEvent and UnRegisterEvent turn a statistic name string into the matching delegate field.
 * RegisterGoalEvents and UnRegisterGoalEvents walk the goal collections on the profile to attach
 * or detach each incomplete goal's three counter slots. Every member is static, and all shared
 * state lives in these delegate fields and in GameCore.core.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Each Add method adds Amount to the lifetime statistic first and then raises the matching event
/// with the delta only, not the new total. Listeners keep their own running counts. Events are
/// static, so subscribers outlive scene changes until removed.
/// </summary>
public class ProgressManager : MonoBehaviour
{
	/// <summary>
	/// Assigning with = rather than += replaces every subscriber, goals included.
	/// </summary>
	public static Action<float> UpdateGamesPlayed;
	/// <summary>
	/// These are plain public delegate fields, not C# events, so any code can also invoke one
	/// directly; that would notify goals without changing the stored statistic. Each field is
	/// paired with one Add or Set method below and with one case in both RegisterEvent and
	/// UnRegisterEvent.
	/// </summary>
	public static Action<float> UpdateGoldCollected;
	public static Action<float> UpdateTotalScore;
	public static Action<float> UpdateTotalDistance;
	public static Action<float> UpdateEnemiesKilled;
	public static Action<float> UpdateBottlesKilled;
	public static Action<float> UpdateHitByEnemies;
	public static Action<float> UpdateHitByBottles;
	public static Action<float> UpdateItemsCollected;
	public static Action<float> UpdatePucksThrown;
	public static Action<float> UpdateStickSwung;
	public static Action<float> UpdateCratesKilled;
	public static Action<float> UpdateEnemiesHit;
	public static Action<float> UpdateMaximumCombo;
	public static Action<float> UpdateDamageDealt;
	public static Action<float> UpdateCratesMissed;
	public static Action<float> UpdateBottlesMissed;
	public static Action<float> UpdatePucksDeflected;
	public static Action<float> UpdateEnemiesMissed;
	public static Action<float> UpdateFaceShots;
	public static Action<float> UpdateGroinShots;
	public static Action<float> UpdateStickHits;
	public static Action<float> UpdateHitByKegs;
	public static Action<float> UpdateKegsKilled;
	public static Action<float> UpdateHitByTires;
	public static Action<float> UpdateHitByGlass;
	public static Action<float> UpdateGoldSpent;
	public static Action<float> UpdateCriticalPuckHits;
	public static Action<float> UpdateCriticalStickHits;
	public static Action<float> UpdateUpgradesPurchased;
	public static Action<float> UpdatePreemptiveStrikes;
	public static Action<float> UpdateCounterAttacks;
	public static Action<float> UpdateTimesEnraged;
	public static Action<float> UpdateDamageNeglected;
	public static Action<float> UpdateSpecialPuckStorm;
	public static Action<float> UpdateSpecialHowitzer;
	public static Action<float> UpdateSpecialEnforcer;
	public static Action<float> UpdateSpecialCheck;
	public static Action<float> UpdateHitByTShirts;
	public static Action<float> UpdateGoaliesKilled;
	public static Action<float> UpdateJambonisKilled;
	public static Action<float> UpdateBlimpBossesKilled;
	public static Action<float> UpdateLightsDestroyed;
	public static Action<float> UpdateRainbowKills;
	public static Action<float> UpdateEnemiesDecapitated;
	public static Action<float> UpdateRageGained;
	public static Action<float> UpdateRageWasted;
	public static Action<float> UpdateRageLost;
	public static Action<float> UpdateRageSpent;
	public static Action<float> UpdateChargedShots;
	public static Action<float> UpdateToiletPaperExplosion;
	public static Action<float> UpdateBlimpsDestroyed;
	public static Action<float> UpdateCasesCollected;
	public static Action<float> UpdateEquipmentFound;
	public static Action<float> UpdateSuperEnemiesKilled;
	public static Action<float> UpdateRingLevelFound;
	public static Action<float> UpdatePoisonCollected;
	public static Action<float> UpdatePetLevelFound;
	public static Action<float> UpdatePetsFound;
	
	/// <summary>
	/// A negative Amount is truncated toward zero for the profile, so -1.5 removes 1 from
	/// profile.gamesPlayed but 1.5 from statistics.gamesPlayed.
	/// </summary>
	public static void AddTotalGames(float Amount)
	{
		// The profile keeps an integer count, so the fraction is truncated. For example, 1.7 adds
		// 1 to the profile but 1.7 to statistics.
		GameCore.core.profile.gamesPlayed += (int)Amount;
		// The profile count and the statistics count are stored separately and can drift apart
		// when Amount is not whole.
		GameCore.core.statistics.gamesPlayed += Amount;
		
		// The null check keeps the call from throwing when nobody is subscribed. The counter is
		// still updated.
		if (UpdateGamesPlayed != null)
		{
			// Listeners get the untruncated Amount, the same value added to statistics, not the
			// integer that went into the profile.
			UpdateGamesPlayed(Amount);
		}
	}
	
	/// <summary>
	/// The additive statistics take Amount as given. A negative value lowers the total and is
	/// passed on to goal listeners unchanged.
	/// </summary>
	public static void AddGoldCollected(float Amount)
	{
		// GameCore.core is dereferenced before the listener check, so it must already exist when
		// any Add or Set method runs; otherwise the call throws and no listener is reached.
		GameCore.core.statistics.goldCollected += Amount;

		if (UpdateGoldCollected != null)
		{
			// A goal attached to goldCollected receives only the deltas raised after it was
			// attached; the earlier total reaches it only if it reads statistics itself.
			UpdateGoldCollected(Amount);
		}
	}

	public static void AddTotalScore(float Amount)
	{
		// Example: with totalScore at 500 and Amount 120, the total becomes 620 and every
		// UpdateTotalScore listener receives 120.
		GameCore.core.statistics.totalScore += Amount;

		if (UpdateTotalScore != null)
		{
			UpdateTotalScore(Amount);
		}
	}

	public static void AddTotalDistance(float Amount)
	{
		// Distance is summed as given, so fractional Amounts accumulate as fractions here, and
		// nothing rounds them before listeners see them.
		GameCore.core.statistics.totalDistance += Amount;

		if (UpdateTotalDistance != null)
		{
			UpdateTotalDistance(Amount);
		}
	}

	public static void AddEnemiesKilled(float Amount)
	{
		// Kills and hits are separate statistics: this method touches only enemiesKilled, so a
		// caller that wants both totals raised must also call AddEnemiesHit.
		GameCore.core.statistics.enemiesKilled += Amount;

		if (UpdateEnemiesKilled != null)
		{
			UpdateEnemiesKilled(Amount);
		}
	}

	public static void AddBottlesKilled(float Amount)
	{
		// Example: two bottles reported in one call with Amount 2 raise a single event carrying 2,
		// not two events carrying 1, so listeners must add the value rather than count calls.
		GameCore.core.statistics.bottlesKilled += Amount;

		if (UpdateBottlesKilled != null)
		{
			UpdateBottlesKilled(Amount);
		}
	}

	public static void AddHitByEnemies(float Amount)
	{
		// hitByEnemies is one of several hit-by counters, alongside bottles, kegs, tires, glass
		// and T-shirts; each is kept separately and no combined total is computed here.
		GameCore.core.statistics.hitByEnemies += Amount;

		if (UpdateHitByEnemies != null)
		{
			UpdateHitByEnemies(Amount);
		}
	}

	public static void AddHitByBottles(float Amount)
	{
		GameCore.core.statistics.hitByBottles += Amount;

		if (UpdateHitByBottles != null)
		{
			UpdateHitByBottles(Amount);
		}
	}

	public static void AddItemsCollected(float Amount)
	{
		// itemsCollected is kept apart from casesCollected, equipmentFound, poisonCollected and
		// petsFound further down; none of those methods add to it.
		GameCore.core.statistics.itemsCollected += Amount;

		if (UpdateItemsCollected != null)
		{
			UpdateItemsCollected(Amount);
		}
	}

	public static void AddPucksThrown(float Amount)
	{
		// pucksThrown and stickSwung are independent counters, so a goal that needs both uses two
		// of its three counter slots, one per statistic.
		GameCore.core.statistics.pucksThrown += Amount;

		if (UpdatePucksThrown != null)
		{
			UpdatePucksThrown(Amount);
		}
	}

	public static void AddStickSwung(float Amount)
	{
		// stickSwung, stickHits and criticalStickHits are separate totals; a swing reported here
		// does not increase either hit count.
		GameCore.core.statistics.stickSwung += Amount;

		if (UpdateStickSwung != null)
		{
			UpdateStickSwung(Amount);
		}
	}

	public static void AddCratesKilled(float Amount)
	{
		// Passing zero still raises the event with 0, so listeners are notified even though the
		// total is unchanged.
		GameCore.core.statistics.cratesKilled += Amount;

		if (UpdateCratesKilled != null)
		{
			UpdateCratesKilled(Amount);
		}
	}
	
	public static void AddEnemiesHit(float Amount)
	{
		// Example: enemiesHit at 10 plus Amount 1 gives 11 and listeners get 1; compare
		// SetMaximumCombo below, where the listener gets the stored value instead.
		GameCore.core.statistics.enemiesHit += Amount;

		if (UpdateEnemiesHit != null)
		{
			UpdateEnemiesHit(Amount);
		}
	}

	/// <summary>
	/// Keeps the highest value seen. The event fires only on a new record, and it passes the new
	/// maximum, not a delta. An equal or lower combo is ignored.
	/// </summary>
	public static void SetMaximumCombo(float Amount)
	{
		// Example: with maximumCombo at 12, Amount 15 stores 15 and sends 15; a later 15 or 9
		// changes nothing and sends nothing. With the stored value at 0, a combo of 0 is also
		// ignored.
		if (Amount > GameCore.core.statistics.maximumCombo)
		{
			GameCore.core.statistics.maximumCombo = Amount;
			
			if (UpdateMaximumCombo != null)
			{
				// Because this value is a record rather than a delta, RegisterGoalEvents attaches
				// a Set handler to maximumCombo instead of an Updated one.
				UpdateMaximumCombo(Amount);
			}
		}
	}

	public static void AddDamageDealt(float Amount)
	{
		// damageDealt and damageNeglected are kept as separate totals, and neither method reads or
		// changes the other.
		GameCore.core.statistics.damageDealt += Amount;

		if (UpdateDamageDealt != null)
		{
			UpdateDamageDealt(Amount);
		}
	}

	public static void AddCratesMissed(float Amount)
	{
		// cratesMissed and cratesKilled are counted apart, so a miss does not lower the kill total
		// and no ratio is kept here.
		GameCore.core.statistics.cratesMissed += Amount;

		if (UpdateCratesMissed != null)
		{
			UpdateCratesMissed(Amount);
		}
	}

	public static void AddBottlesMissed(float Amount)
	{
		// bottlesMissed likewise grows on its own and leaves bottlesKilled untouched.
		GameCore.core.statistics.bottlesMissed += Amount;

		if (UpdateBottlesMissed != null)
		{
			UpdateBottlesMissed(Amount);
		}
	}

	public static void AddPucksDeflected(float Amount)
	{
		GameCore.core.statistics.pucksDeflected += Amount;

		if (UpdatePucksDeflected != null)
		{
			UpdatePucksDeflected(Amount);
		}
	}

	public static void AddEnemiesMissed(float Amount)
	{
		GameCore.core.statistics.enemiesMissed += Amount;

		if (UpdateEnemiesMissed != null)
		{
			UpdateEnemiesMissed(Amount);
		}
	}

	public static void AddFaceShots(float Amount)
	{
		// faceShots, groinShots and stickHits each keep their own total and raise their own event;
		// reporting one hit to two of them counts it in both.
		GameCore.core.statistics.faceShots += Amount;

		if (UpdateFaceShots != null)
		{
			UpdateFaceShots(Amount);
		}
	}

	public static void AddGroinShots(float Amount)
	{
		GameCore.core.statistics.groinShots += Amount;

		if (UpdateGroinShots != null)
		{
			UpdateGroinShots(Amount);
		}
	}

	public static void AddStickHits(float Amount)
	{
		GameCore.core.statistics.stickHits += Amount;

		if (UpdateStickHits != null)
		{
			UpdateStickHits(Amount);
		}
	}
	
	public static void AddHitByKegs(float Amount)
	{
		// hitByKegs and kegsKilled are distinct counters with distinct events and distinct cases
		// in both switches.
		GameCore.core.statistics.hitByKegs += Amount;
		
		if (UpdateHitByKegs != null)
		{
			UpdateHitByKegs(Amount);
		}
	}
	
	public static void AddKegsKilled(float Amount)
	{
		GameCore.core.statistics.kegsKilled += Amount;
		
		if (UpdateKegsKilled != null)
		{
			UpdateKegsKilled(Amount);
		}
	}
	
	public static void AddHitByTires(float Amount)
	{
		// Example: with hitByTires at 4, Amount 1 gives 5 and a goal whose slot names hitByTires
		// receives 1 through its Updated handler.
		GameCore.core.statistics.hitByTires += Amount;
		
		if (UpdateHitByTires != null)
		{
			UpdateHitByTires(Amount);
		}
	}
	
	public static void AddHitByGlass(float Amount)
	{
		GameCore.core.statistics.hitByGlass += Amount;
		
		if (UpdateHitByGlass != null)
		{
			UpdateHitByGlass(Amount);
		}
	}

	public static void AddGoldSpent(float Amount)
	{
		// goldSpent grows on its own; nothing here subtracts it from goldCollected, so a gold
		// balance has to be worked out from both totals by whoever needs it.
		GameCore.core.statistics.goldSpent += Amount;

		if (UpdateGoldSpent != null)
		{
			UpdateGoldSpent(Amount);
		}
	}

	public static void AddCriticalPuckHits(float Amount)
	{
		// Critical hits are tracked per weapon, so a goal on criticalPuckHits does not see
		// increments sent to criticalStickHits.
		GameCore.core.statistics.criticalPuckHits += Amount;
		
		if (UpdateCriticalPuckHits != null)
		{
			UpdateCriticalPuckHits(Amount);
		}
	}
	
	public static void AddCriticalStickHits(float Amount)
	{
		GameCore.core.statistics.criticalStickHits += Amount;
		
		if (UpdateCriticalStickHits != null)
		{
			UpdateCriticalStickHits(Amount);
		}
	}

	public static void AddUpgradesPurchased(float Amount)
	{
		// Example: one call with Amount 3 adds 3 and sends 3 once, so a goal counting upgrades
		// moves by 3 in a single step rather than three.
		GameCore.core.statistics.upgradesPurchased += Amount;
		
		if (UpdateUpgradesPurchased != null)
		{
			UpdateUpgradesPurchased(Amount);
		}
	}
	
	public static void AddPreemptiveStrikes(float Amount)
	{
		// preemptiveStrikes and counterAttacks each keep their own total and event; reporting one
		// does not touch the other.
		GameCore.core.statistics.preemptiveStrikes += Amount;
		
		if (UpdatePreemptiveStrikes != null)
		{
			UpdatePreemptiveStrikes(Amount);
		}
	}
	
	public static void AddCounterAttacks(float Amount)
	{
		GameCore.core.statistics.counterAttacks += Amount;
		
		if (UpdateCounterAttacks != null)
		{
			UpdateCounterAttacks(Amount);
		}
	}
	
	public static void AddTimesEnraged(float Amount)
	{
		// timesEnraged and the four rage amounts further down are separate fields, and none of
		// these methods updates another.
		GameCore.core.statistics.timesEnraged += Amount;
		
		if (UpdateTimesEnraged != null)
		{
			UpdateTimesEnraged(Amount);
		}
	}

	public static void AddDamageNeglected(float Amount)
	{
		// damageNeglected is added exactly as passed, so a fractional damage value keeps its
		// fraction in the total and in the event.
		GameCore.core.statistics.damageNeglected += Amount;

		if (UpdateDamageNeglected != null)
		{
			UpdateDamageNeglected(Amount);
		}
	}

	public static void AddSpecialPuckStorm(float Amount)
	{
		// Each special move has its own counter and event: specialPuckStorm, specialHowitzer,
		// specialEnforcer and specialCheck; recording one never raises another's listeners.
		GameCore.core.statistics.specialPuckStorm += Amount;
		
		if (UpdateSpecialPuckStorm != null)
		{
			UpdateSpecialPuckStorm(Amount);
		}
	}
	
	public static void AddSpecialHowitzer(float Amount)
	{
		GameCore.core.statistics.specialHowitzer += Amount;
		
		if (UpdateSpecialHowitzer != null)
		{
			UpdateSpecialHowitzer(Amount);
		}
	}

	public static void AddSpecialEnforcer(float Amount)
	{
		GameCore.core.statistics.specialEnforcer += Amount;
		
		if (UpdateSpecialEnforcer != null)
		{
			UpdateSpecialEnforcer(Amount);
		}
	}

	public static void AddSpecialCheck(float Amount)
	{
		GameCore.core.statistics.specialCheck += Amount;
		
		if (UpdateSpecialCheck != null)
		{
			UpdateSpecialCheck(Amount);
		}
	}
	
	public static void AddHitByTShirts(float Amount)
	{
		GameCore.core.statistics.hitByTShirts += Amount;
		
		if (UpdateHitByTShirts != null)
		{
			UpdateHitByTShirts(Amount);
		}
	}

	public static void AddGoaliesKilled(float Amount)
	{
		// Goalies, jambonis and blimp bosses are counted separately from enemiesKilled; these
		// methods do not add to enemiesKilled, so a kill reported here alone does not appear in
		// that total.
		GameCore.core.statistics.goaliesKilled += Amount;
	
		if (UpdateGoaliesKilled != null)
		{
			UpdateGoaliesKilled(Amount);
		}
	}

	public static void AddJambonisKilled(float Amount)
	{
		GameCore.core.statistics.jambonisKilled += Amount;
		
		if (UpdateJambonisKilled != null)
		{
			UpdateJambonisKilled(Amount);
		}
	}

	public static void AddBlimpBossesKilled(float Amount)
	{
		GameCore.core.statistics.blimpBossesKilled += Amount;
		
		if (UpdateBlimpBossesKilled != null)
		{
			UpdateBlimpBossesKilled(Amount);
		}
	}

	public static void AddLightsDestroyed(float Amount)
	{
		GameCore.core.statistics.lightsDestroyed += Amount;
		
		if (UpdateLightsDestroyed != null)
		{
			UpdateLightsDestroyed(Amount);
		}
	}

	public static void AddRainbowKills(float Amount)
	{
		// rainbowKills and enemiesDecapitated are separate counters too; the caller decides which
		// apply to a given kill, and each call raises only its own event.
		GameCore.core.statistics.rainbowKills += Amount;
		
		if (UpdateRainbowKills != null)
		{
			UpdateRainbowKills(Amount);
		}
	}

	public static void AddEnemiesDecapitated(float Amount)
	{
		GameCore.core.statistics.enemiesDecapitated += Amount;
		
		if (UpdateEnemiesDecapitated != null)
		{
			UpdateEnemiesDecapitated(Amount);
		}
	}



	public static void AddRageGained(float Amount)
	{
		// rageGained, rageWasted, rageLost and rageSpent are four independent totals; nothing here
		// checks that wasted, lost and spent add up to gained.
		GameCore.core.statistics.rageGained += Amount;
		
		if (UpdateRageGained != null)
		{
			UpdateRageGained(Amount);
		}
	}
	
	public static void AddRageWasted(float Amount)
	{
		// Example: rageWasted at 20 plus Amount 5 gives 25 and listeners receive 5.
		GameCore.core.statistics.rageWasted += Amount;
		
		if (UpdateRageWasted != null)
		{
			UpdateRageWasted(Amount);
		}
	}
	
	public static void AddRageLost(float Amount)
	{
		GameCore.core.statistics.rageLost += Amount;
		
		if (UpdateRageLost != null)
		{
			UpdateRageLost(Amount);
		}
	}
	
	public static void AddRageSpent(float Amount)
	{
		GameCore.core.statistics.rageSpent += Amount;
		
		if (UpdateRageSpent != null)
		{
			UpdateRageSpent(Amount);
		}
	}

	public static void AddChargedShots(float Amount)
	{
		// Example: with chargedShots at 7, Amount 1 gives 8 and listeners receive 1.
		GameCore.core.statistics.chargedShots += Amount;
		
		if (UpdateChargedShots != null)
		{
			UpdateChargedShots(Amount);
		}
	}

	public static void AddToiletPaperExplosion(float Amount)
	{
		// Example: with toiletPaperExplosion at 0, Amount 1 gives 1 and a goal attached to this
		// name receives 1 through its Updated handler.
		GameCore.core.statistics.toiletPaperExplosion += Amount;
		
		if (UpdateToiletPaperExplosion != null)
		{
			UpdateToiletPaperExplosion(Amount);
		}
	}

	public static void AddBlimpsDestroyed(float Amount)
	{
		// blimpsDestroyed is separate from blimpBossesKilled; each has its own field, its own
		// event and its own case in the switches.
		GameCore.core.statistics.blimpsDestroyed += Amount;
		
		if (UpdateBlimpsDestroyed != null)
		{
			UpdateBlimpsDestroyed(Amount);
		}
	}

	public static void AddCasesCollected(float Amount)
	{
		// casesCollected, equipmentFound and superEnemiesKilled follow the same add-then-notify
		// pattern as the counters above, and each fires its listeners even when Amount leaves the
		// total unchanged.
		GameCore.core.statistics.casesCollected += Amount;
		
		if (UpdateCasesCollected != null)
		{
			UpdateCasesCollected(Amount);
		}
	}

	public static void AddEquipmentFound(float Amount)
	{
		GameCore.core.statistics.equipmentFound += Amount;
		
		if (UpdateEquipmentFound != null)
		{
			UpdateEquipmentFound(Amount);
		}
	}

	public static void AddSuperEnemiesKilled(float Amount)
	{
		GameCore.core.statistics.superEnemiesKilled += Amount;
		
		if (UpdateSuperEnemiesKilled != null)
		{
			UpdateSuperEnemiesKilled(Amount);
		}
	}
	
	/// <summary>
	/// Record-style like SetMaximumCombo: only a higher ring level is stored and announced, and the
	/// listener receives the level itself.
	/// </summary>
	public static void SetRingLevel(float Amount)
	{
		// Example: with ringLevelFound at 3, Amount 5 stores and sends 5, and a later 4 is
		// ignored. A goal reading this through its Set handler sees the highest level so far, not
		// how many rings were found.
		if (Amount > GameCore.core.statistics.ringLevelFound)
		{
			GameCore.core.statistics.ringLevelFound = Amount;

			if (UpdateRingLevelFound != null)
			{
				UpdateRingLevelFound(Amount);
			}
		}
	}
	
	public static void AddPoisonCollected(float Amount)
	{
		// poisonCollected sits between the two level records, but unlike them it is a plain
		// counter that is added to and sent as a delta.
		GameCore.core.statistics.poisonCollected += Amount;
		
		if (UpdatePoisonCollected != null)
		{
			UpdatePoisonCollected(Amount);
		}
	}
	
	/// <summary>
	/// Record-style like SetRingLevel: only a higher pet level is stored and announced, and the
	/// listener receives the level itself.
	/// </summary>
	public static void SetPetLevel(float Amount)
	{
		// Example: with petLevelFound at 2, Amount 2 changes nothing, while Amount 2.5 stores and
		// sends 2.5, since the comparison is on floats and accepts fractional levels.
		if (Amount > GameCore.core.statistics.petLevelFound)
		{
			GameCore.core.statistics.petLevelFound = Amount;
			
			if (UpdatePetLevelFound != null)
			{
				UpdatePetLevelFound(Amount);
			}
		}
	}
	
	public static void AddPetsFound(float Amount)
	{
		// petsFound counts pets as a delta, while petLevelFound above keeps only the best level; a
		// goal must name the right one of the two.
		GameCore.core.statistics.petsFound += Amount;

		if (UpdatePetsFound != null)
		{
			UpdatePetsFound(Amount);
		}
	}
	
	/// <summary>
	/// Attaches Method to the statistic named by Variable. The names are the camelCase statistics
	/// field names and are case-sensitive. An unknown name or a null Variable is silently ignored,
	/// so a misspelled goal variable never receives updates.
	/// </summary>
	public static void RegisterEvent(string Variable, Action<float> Method)
	{
		// Method is not checked for null, but combining a null delegate leaves the field as it
		// was, so such a call has no effect.
		if (Variable != null)
		{
			// A string switch compares with ordinal equality, so a name with a stray space or
			// different case matches no case and falls through, since there is no default branch.
			switch (Variable)
			{
			case "gamesPlayed":
				UpdateGamesPlayed += Method;
				break;
				
			case "goldCollected":
				UpdateGoldCollected += Method;
				break;
				
			case "totalScore":
				UpdateTotalScore += Method;
				break;
				
			case "totalDistance":
				UpdateTotalDistance += Method;
				break;
				
			case "enemiesKilled":
				UpdateEnemiesKilled += Method;
				break;
				
			case "bottlesKilled":
				UpdateBottlesKilled += Method;
				break;
				
			case "hitByEnemies":
				UpdateHitByEnemies += Method;
				break;
				
			case "hitByBottles":
				UpdateHitByBottles += Method;
				break;
				
			case "itemsCollected":
				UpdateItemsCollected += Method;
				break;
				
			case "pucksThrown":
				UpdatePucksThrown += Method;
				break;
				
			case "stickSwung":
				UpdateStickSwung += Method;
				break;
				
			case "cratesKilled":
				UpdateCratesKilled += Method;
				break;
				
			case "enemiesHit":
				UpdateEnemiesHit += Method;
				break;
				
			// maximumCombo listeners receive record values from SetMaximumCombo, so the handler
			// passed here is given a new maximum, not an increment.
			case "maximumCombo":
				UpdateMaximumCombo += Method;
				break;
				
			case "damageDealt":
				UpdateDamageDealt += Method;
				break;
				
			case "cratesMissed":
				UpdateCratesMissed += Method;
				break;
				
			case "bottlesMissed":
				UpdateBottlesMissed += Method;
				break;
				
			case "pucksDeflected":
				UpdatePucksDeflected += Method;
				break;
				
			case "enemiesMissed":
				UpdateEnemiesMissed += Method;
				break;
				
			case "faceShots":
				UpdateFaceShots += Method;
				break;
				
			case "groinShots":
				UpdateGroinShots += Method;
				break;
				
			case "stickHits":
				UpdateStickHits += Method;
				break;
				
			case "hitByKegs":
				UpdateHitByKegs += Method;
				break;
				
			case "kegsKilled":
				UpdateKegsKilled += Method;
				break;
				
			case "hitByTires":
				UpdateHitByTires += Method;
				break;
				
			case "hitByGlass":
				UpdateHitByGlass += Method;
				break;
				
			case "goldSpent":
				UpdateGoldSpent += Method;
				break;
				
			case "criticalPuckHits":
				UpdateCriticalPuckHits += Method;
				break;
				
			case "criticalStickHits":
				UpdateCriticalStickHits += Method;
				break;
				
			case "upgradesPurchased":
				UpdateUpgradesPurchased += Method;
				break;
				
			case "preemptiveStrikes":
				UpdatePreemptiveStrikes += Method;
				break;
				
			case "counterAttacks":
				UpdateCounterAttacks += Method;
				break;
				
			case "timesEnraged":
				UpdateTimesEnraged += Method;
				break;
				
			case "damageNeglected":
				UpdateDamageNeglected += Method;
				break;
				
			case "specialPuckStorm":
				UpdateSpecialPuckStorm += Method;
				break;
				
			case "specialHowitzer":
				UpdateSpecialHowitzer += Method;
				break;
				
			case "specialEnforcer":
				UpdateSpecialEnforcer += Method;
				break;
				
			case "specialCheck":
				UpdateSpecialCheck += Method;
				break;
				
			case "hitByTShirts":
				UpdateHitByTShirts += Method;
				break;
				
			case "goaliesKilled":
				UpdateGoaliesKilled += Method;
				break;

			case "jambonisKilled":
				UpdateJambonisKilled += Method;
				break;
				
			case "blimpBossesKilled":
				UpdateBlimpBossesKilled += Method;
				break;
				
			case "lightsDestroyed":
				UpdateLightsDestroyed += Method;
				break;
				
			case "rainbowKills":
				UpdateRainbowKills += Method;
				break;
				
			case "enemiesDecapitated":
				UpdateEnemiesDecapitated += Method;
				break;

			case "rageGained":
				UpdateRageGained += Method;
				break;
				
			case "rageWasted":
				UpdateRageWasted += Method;
				break;

			case "rageLost":
				UpdateRageLost += Method;
				break;
				
			case "rageSpent":
				UpdateRageSpent += Method;
				break;
				
			case "chargedShots":
				UpdateChargedShots += Method;
				break;
				
			case "toiletPaperExplosion":
				UpdateToiletPaperExplosion += Method;
				break;
				
			case "blimpsDestroyed":
				UpdateBlimpsDestroyed += Method;
				break;
				
			case "casesCollected":
				UpdateCasesCollected += Method;
				break;
				
			case "equipmentFound":
				UpdateEquipmentFound += Method;
				break;
				
			case "superEnemiesKilled":
				UpdateSuperEnemiesKilled += Method;
				break;
				
			// ringLevelFound here and petLevelFound below are, with maximumCombo, the three record
			// statistics; RegisterGoalEvents hands Set handlers to exactly these three names.
			case "ringLevelFound":
				UpdateRingLevelFound += Method;
				break;
				
			case "poisonCollected":
				UpdatePoisonCollected += Method;
				break;
				
			case "petLevelFound":
				UpdatePetLevelFound += Method;
				break;
				
			case "petsFound":
				UpdatePetsFound += Method;
				break;
			}
		}
	}
	
	/// <summary>
	/// Mirror of RegisterEvent. Removing a handler that was never attached, or using an unknown
	/// name, does nothing. Adding a statistic means adding a case to both switches.
	/// </summary>
	public static void UnRegisterEvent(string Variable, Action<float> Method)
	{
		// A null Variable returns without touching any field, the same as in RegisterEvent.
		if (Variable != null)
		{
			switch (Variable)
			{
			case "gamesPlayed":
				// Delegate removal takes out the last matching entry in the invocation list, so a
				// handler added twice needs two calls to go away. Once the last handler is removed
				// the field becomes null, which is why every Add and Set method tests for null
				// before invoking.
				UpdateGamesPlayed -= Method;
				break;
				
			case "goldCollected":
				UpdateGoldCollected -= Method;
				break;
				
			case "totalScore":
				UpdateTotalScore -= Method;
				break;
				
			case "totalDistance":
				UpdateTotalDistance -= Method;
				break;
				
			case "enemiesKilled":
				UpdateEnemiesKilled -= Method;
				break;
				
			case "bottlesKilled":
				UpdateBottlesKilled -= Method;
				break;
				
			case "hitByEnemies":
				UpdateHitByEnemies -= Method;
				break;
				
			case "hitByBottles":
				UpdateHitByBottles -= Method;
				break;
				
			case "itemsCollected":
				UpdateItemsCollected -= Method;
				break;
				
			case "pucksThrown":
				UpdatePucksThrown -= Method;
				break;
				
			case "stickSwung":
				UpdateStickSwung -= Method;
				break;
				
			case "cratesKilled":
				UpdateCratesKilled -= Method;
				break;
				
			case "enemiesHit":
				UpdateEnemiesHit -= Method;
				break;
				
			// Removing a maximumCombo handler must pass the same Set method that was added;
			// removing the goal's Updated delegate here would leave the Set one attached.
			case "maximumCombo":
				UpdateMaximumCombo -= Method;
				break;
				
			case "damageDealt":
				UpdateDamageDealt -= Method;
				break;
				
			case "cratesMissed":
				UpdateCratesMissed -= Method;
				break;
				
			case "bottlesMissed":
				UpdateBottlesMissed -= Method;
				break;
				
			case "pucksDeflected":
				UpdatePucksDeflected -= Method;
				break;
				
			case "enemiesMissed":
				UpdateEnemiesMissed -= Method;
				break;
				
			case "faceShots":
				UpdateFaceShots -= Method;
				break;
				
			case "groinShots":
				UpdateGroinShots -= Method;
				break;
				
			case "stickHits":
				UpdateStickHits -= Method;
				break;
				
			case "hitByKegs":
				UpdateHitByKegs -= Method;
				break;
				
			case "kegsKilled":
				UpdateKegsKilled -= Method;
				break;
				
			case "hitByTires":
				UpdateHitByTires -= Method;
				break;
				
			case "hitByGlass":
				UpdateHitByGlass -= Method;
				break;
				
			case "goldSpent":
				UpdateGoldSpent -= Method;
				break;
				
			case "criticalPuckHits":
				UpdateCriticalPuckHits -= Method;
				break;
				
			case "criticalStickHits":
				UpdateCriticalStickHits -= Method;
				break;
				
			case "upgradesPurchased":
				UpdateUpgradesPurchased -= Method;
				break;
				
			case "preemptiveStrikes":
				UpdatePreemptiveStrikes -= Method;
				break;
				
			case "counterAttacks":
				UpdateCounterAttacks -= Method;
				break;
				
			case "timesEnraged":
				UpdateTimesEnraged -= Method;
				break;
				
			case "damageNeglected":
				UpdateDamageNeglected -= Method;
				break;
				
			case "specialPuckStorm":
				UpdateSpecialPuckStorm -= Method;
				break;
				
			case "specialHowitzer":
				UpdateSpecialHowitzer -= Method;
				break;
				
			case "specialEnforcer":
				UpdateSpecialEnforcer -= Method;
				break;
				
			case "specialCheck":
				UpdateSpecialCheck -= Method;
				break;
				
			case "hitByTShirts":
				UpdateHitByTShirts -= Method;
				break;
				
			case "goaliesKilled":
				UpdateGoaliesKilled -= Method;
				break;
				
			case "jambonisKilled":
				UpdateJambonisKilled -= Method;
				break;
				
			case "blimpBossesKilled":
				UpdateBlimpBossesKilled -= Method;
				break;
				
			case "lightsDestroyed":
				UpdateLightsDestroyed -= Method;
				break;
				
			case "rainbowKills":
				UpdateRainbowKills -= Method;
				break;
				
			case "enemiesDecapitated":
				UpdateEnemiesDecapitated -= Method;
				break;
				
			case "rageGained":
				UpdateRageGained -= Method;
				break;
				
			case "rageWasted":
				UpdateRageWasted -= Method;
				break;
				
			case "rageLost":
				UpdateRageLost -= Method;
				break;
				
			case "rageSpent":
				UpdateRageSpent -= Method;
				break;
				
			case "chargedShots":
				UpdateChargedShots -= Method;
				break;
				
			case "toiletPaperExplosion":
				UpdateToiletPaperExplosion -= Method;
				break;
				
			case "blimpsDestroyed":
				UpdateBlimpsDestroyed -= Method;
				break;
				
			case "casesCollected":
				UpdateCasesCollected -= Method;
				break;
				
			case "equipmentFound":
				UpdateEquipmentFound -= Method;
				break;
				
			case "superEnemiesKilled":
				UpdateSuperEnemiesKilled -= Method;
				break;
				
			case "ringLevelFound":
				UpdateRingLevelFound -= Method;
				break;
				
			case "poisonCollected":
				UpdatePoisonCollected -= Method;
				break;
				
			case "petLevelFound":
				UpdatePetLevelFound -= Method;
				break;
				
			case "petsFound":
				UpdatePetsFound -= Method;
				break;
			}
		}
	}

    /// <summary>
    /// Goal objects come from GameCore.core.profile. Each goal gives up to three subscriptions, one
    /// per non-empty counter variable, and each slot picks its Updated or Set handler by the
    /// statistic name.
    /// </summary>
    public static void RegisterGoalEvents()
    {
        // Only goals for the current game type are wired, and only those not yet complete. Call
        // UnRegisterGoalEvents before the game type changes, or that method will walk a different
        // dictionary and leave these handlers attached.
        foreach (KeyValuePair<int, SuperPuckJamData.Goal> pair in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
        {
            // Completed goals are skipped, so a goal that completes while subscribed is not
            // reached here later. The single-goal UnRegisterGoalEvents overload exists to detach
            // such a goal.
            if (!pair.Value.Complete())
            {
                // A null or empty variable name means the goal has no counter in this slot.
                if (pair.Value.counterPrimaryVariable != null && pair.Value.counterPrimaryVariable != string.Empty)
                {
                    // maximumCombo, ringLevelFound and petLevelFound get the Set handler rather
                    // than the Updated handler because their notifications carry a new record
                    // value, not an increment.
                    if (pair.Value.counterPrimaryVariable != "maximumCombo" && pair.Value.counterPrimaryVariable != "ringLevelFound" && pair.Value.counterPrimaryVariable != "petLevelFound")
                    {
                        // Each call adds another copy of the handler, since multicast delegates
                        // accept duplicates. Calling RegisterGoalEvents twice without
                        // unregistering makes every increment count twice toward the goal.
                        ProgressManager.RegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimaryUpdated));
                    }
                    else
                    {
                        // PrimarySet receives the new record from SetMaximumCombo, SetRingLevel or
                        // SetPetLevel, since those are the only methods that raise the three
                        // excluded events.
                        ProgressManager.RegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimarySet));
                    }
                }
                // The secondary and tertiary slots repeat the primary test independently; if two
                // slots name the same statistic, the goal receives that statistic's update once
                // per slot.
                if (pair.Value.counterSecondaryVariable != null && pair.Value.counterSecondaryVariable != string.Empty)
                {
                    if (pair.Value.counterSecondaryVariable != "maximumCombo" && pair.Value.counterSecondaryVariable != "ringLevelFound" && pair.Value.counterSecondaryVariable != "petLevelFound")
                    {
                        ProgressManager.RegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondaryUpdated));
                    }
                    else
                    {
                        ProgressManager.RegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondarySet));
                    }
                }
                // A goal whose three variables are all null or empty is visited but subscribes to
                // nothing.
                if (pair.Value.counterTertiaryVariable != null && pair.Value.counterTertiaryVariable != string.Empty)
                {
                    if (pair.Value.counterTertiaryVariable != "maximumCombo" && pair.Value.counterTertiaryVariable != "ringLevelFound" && pair.Value.counterTertiaryVariable != "petLevelFound")
                    {
                        ProgressManager.RegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiaryUpdated));
                    }
                    else
                    {
                        ProgressManager.RegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiarySet));
                    }
                }
            }
        }
        
        // Special goals are wired only in Adventure mode. UnRegisterGoalEvents applies the same
        // test, so the game type must not change between the two calls.
        if (GameCore.core.gameType == GameType.Adventure)
        {
            // Special goals are attached in addition to the current goals above, so a regular goal
            // and a special goal that track the same statistic each receive every update.
            foreach (KeyValuePair<int, SuperPuckJamData.Goal> pair in GameCore.core.profile.activeSpecialGoals)
            {
                // The completion test matches the first loop, so a completed special goal is not
                // attached.
                if (!pair.Value.Complete())
                {
                    if (pair.Value.counterPrimaryVariable != null && pair.Value.counterPrimaryVariable != string.Empty)
                    {
                        // The same record-name rule as in the first loop picks Set or Updated for
                        // each special-goal slot.
                        if (pair.Value.counterPrimaryVariable != "maximumCombo" && pair.Value.counterPrimaryVariable != "ringLevelFound" && pair.Value.counterPrimaryVariable != "petLevelFound")
                        {
                            ProgressManager.RegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimaryUpdated));
                        }
                        else
                        {
                            ProgressManager.RegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimarySet));
                        }
                    }
                    if (pair.Value.counterSecondaryVariable != null && pair.Value.counterSecondaryVariable != string.Empty)
                    {
                        if (pair.Value.counterSecondaryVariable != "maximumCombo" && pair.Value.counterSecondaryVariable != "ringLevelFound" && pair.Value.counterSecondaryVariable != "petLevelFound")
                        {
                            ProgressManager.RegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondaryUpdated));
                        }
                        else
                        {
                            ProgressManager.RegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondarySet));
                        }
                    }
                    if (pair.Value.counterTertiaryVariable != null && pair.Value.counterTertiaryVariable != string.Empty)
                    {
                        if (pair.Value.counterTertiaryVariable != "maximumCombo" && pair.Value.counterTertiaryVariable != "ringLevelFound" && pair.Value.counterTertiaryVariable != "petLevelFound")
                        {
                            ProgressManager.RegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiaryUpdated));
                        }
                        else
                        {
                            ProgressManager.RegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiarySet));
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Undoes RegisterGoalEvents by walking the same two collections with the same tests and
    /// building matching delegates to remove.
    /// </summary>
    public static void UnRegisterGoalEvents()
    {
        // The unsubscribe pass must see the same set of incomplete goals that RegisterGoalEvents
        // saw. A goal that completed in between is skipped here and stays subscribed unless the
        // single-goal overload was called for it.
        foreach (KeyValuePair<int, SuperPuckJamData.Goal> pair in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
        {
            if (!pair.Value.Complete())
            {
                if (pair.Value.counterPrimaryVariable != null && pair.Value.counterPrimaryVariable != string.Empty)
                {
                    if (pair.Value.counterPrimaryVariable != "maximumCombo" && pair.Value.counterPrimaryVariable != "ringLevelFound" && pair.Value.counterPrimaryVariable != "petLevelFound")
                    {
                        // A freshly built delegate removes an earlier one because delegate
                        // equality compares target and method, not the delegate instance.
                        ProgressManager.UnRegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimaryUpdated));
                    }
                    else
                    {
                        // Set handlers are removed under the same name test used to add them, so
                        // each record statistic loses the delegate it was given.
                        ProgressManager.UnRegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimarySet));
                    }
                }
                // Each slot is removed on its own, mirroring registration; an empty slot removes
                // nothing.
                if (pair.Value.counterSecondaryVariable != null && pair.Value.counterSecondaryVariable != string.Empty)
                {
                    if (pair.Value.counterSecondaryVariable != "maximumCombo" && pair.Value.counterSecondaryVariable != "ringLevelFound" && pair.Value.counterSecondaryVariable != "petLevelFound")
                    {
                        ProgressManager.UnRegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondaryUpdated));
                    }
                    else
                    {
                        ProgressManager.UnRegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondarySet));
                    }
                }
                if (pair.Value.counterTertiaryVariable != null && pair.Value.counterTertiaryVariable != string.Empty)
                {
                    if (pair.Value.counterTertiaryVariable != "maximumCombo" && pair.Value.counterTertiaryVariable != "ringLevelFound" && pair.Value.counterTertiaryVariable != "petLevelFound")
                    {
                        ProgressManager.UnRegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiaryUpdated));
                    }
                    else
                    {
                        ProgressManager.UnRegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiarySet));
                    }
                }
            }
        }

        if (GameCore.core.gameType == GameType.Adventure)
        {
            // Goals added to activeSpecialGoals after registration are walked here too; removing a
            // handler that was never attached leaves the field unchanged, so visiting them has no
            // effect.
            foreach (KeyValuePair<int, SuperPuckJamData.Goal> pair in GameCore.core.profile.activeSpecialGoals)
            {
                if (!pair.Value.Complete())
                {
                    if (pair.Value.counterPrimaryVariable != null && pair.Value.counterPrimaryVariable != string.Empty)
                    {
                        if (pair.Value.counterPrimaryVariable != "maximumCombo" && pair.Value.counterPrimaryVariable != "ringLevelFound" && pair.Value.counterPrimaryVariable != "petLevelFound")
                        {
                            ProgressManager.UnRegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimaryUpdated));
                        }
                        else
                        {
                            ProgressManager.UnRegisterEvent(pair.Value.counterPrimaryVariable, new Action<float>(pair.Value.PrimarySet));
                        }
                    }
                    if (pair.Value.counterSecondaryVariable != null && pair.Value.counterSecondaryVariable != string.Empty)
                    {
                        if (pair.Value.counterSecondaryVariable != "maximumCombo" && pair.Value.counterSecondaryVariable != "ringLevelFound" && pair.Value.counterSecondaryVariable != "petLevelFound")
                        {
                            ProgressManager.UnRegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondaryUpdated));
                        }
                        else
                        {
                            ProgressManager.UnRegisterEvent(pair.Value.counterSecondaryVariable, new Action<float>(pair.Value.SecondarySet));
                        }
                    }
                    if (pair.Value.counterTertiaryVariable != null && pair.Value.counterTertiaryVariable != string.Empty)
                    {
                        if (pair.Value.counterTertiaryVariable != "maximumCombo" && pair.Value.counterTertiaryVariable != "ringLevelFound" && pair.Value.counterTertiaryVariable != "petLevelFound")
                        {
                            ProgressManager.UnRegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiaryUpdated));
                        }
                        else
                        {
                            ProgressManager.UnRegisterEvent(pair.Value.counterTertiaryVariable, new Action<float>(pair.Value.TertiarySet));
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Detaches one goal whatever its completion state. It picks Set or Updated with the same rule
    /// as registration so the matching delegate is removed.
    /// </summary>
    public static void UnRegisterGoalEvents(SuperPuckJamData.Goal goal)
    {
        // goal is dereferenced without a null check, so passing null throws here. A goal that was
        // never registered passes through without effect, because removing an absent delegate
        // changes nothing.
        if (goal.counterPrimaryVariable != null && goal.counterPrimaryVariable != string.Empty)
        {
            if (goal.counterPrimaryVariable != "maximumCombo" && goal.counterPrimaryVariable != "ringLevelFound" && goal.counterPrimaryVariable != "petLevelFound")
            {
                ProgressManager.UnRegisterEvent(goal.counterPrimaryVariable, new Action<float>(goal.PrimaryUpdated));
            }
            else
            {
                ProgressManager.UnRegisterEvent(goal.counterPrimaryVariable, new Action<float>(goal.PrimarySet));
            }
        }
        // Only one copy of each handler is removed per call; if RegisterGoalEvents attached this
        // goal twice, one copy stays subscribed after this call.
        if (goal.counterSecondaryVariable != null && goal.counterSecondaryVariable != string.Empty)
        {
            if (goal.counterSecondaryVariable != "maximumCombo" && goal.counterSecondaryVariable != "ringLevelFound" && goal.counterSecondaryVariable != "petLevelFound")
            {
                ProgressManager.UnRegisterEvent(goal.counterSecondaryVariable, new Action<float>(goal.SecondaryUpdated));
            }
            else
            {
                ProgressManager.UnRegisterEvent(goal.counterSecondaryVariable, new Action<float>(goal.SecondarySet));
            }
        }
        // The tertiary slot uses the same record-name test, so TertiarySet is removed for
        // maximumCombo, ringLevelFound and petLevelFound, and TertiaryUpdated is removed for any
        // other name.
        if (goal.counterTertiaryVariable != null && goal.counterTertiaryVariable != string.Empty)
        {
            if (goal.counterTertiaryVariable != "maximumCombo" && goal.counterTertiaryVariable != "ringLevelFound" && goal.counterTertiaryVariable != "petLevelFound")
            {
                ProgressManager.UnRegisterEvent(goal.counterTertiaryVariable, new Action<float>(goal.TertiaryUpdated));
            }
            else
            {
                ProgressManager.UnRegisterEvent(goal.counterTertiaryVariable, new Action<float>(goal.TertiarySet));
            }
        }
    }
}
