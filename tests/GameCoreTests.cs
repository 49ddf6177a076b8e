/*
 * Checks the shared GameCore.core after Run.Start has prepared a profile: its starting keys,
 * saving and reloading, generated gear, achievements and goal slots. Passing the same folder to
 * Run.Start twice reloads what the first start saved, which is how persistence is checked.
 * GoalManager's static calls act on the goal slots of the current game type in that same profile.
 */
using System.Linq;
using SuperPuckJamData;
using UnityEngine;
using Xunit;

// GameCore, ProfileLoader and GoalManager: the rules the menus and the runs rest on.
public class GameCoreTests
{
    [Fact]
    public void ANewProfileHoldsEveryKeyAGameReads()
    {
        Run.Start();
        Profile p = GameCore.core.profile;
        Assert.NotNull(p.settings);
        Assert.Same(p.settings, GameCore.core.settings);
        // 36 is the length of a Guid in its standard hyphenated text form.
        Assert.Equal(36, p.id.Length);
        Assert.Equal("Equipment-BasicPuck", p.equippedEquipment[(int)EquipmentSlot.Puck]);
        // The basic puck's equipmentSlot value of 3 must agree with the Puck slot it is equipped
        // in.
        Assert.Equal(3, p.equipment["Equipment-BasicPuck"].equipmentSlot);
        foreach (GameType type in new[] { GameType.Classic, GameType.Casual })
        {
            Assert.NotNull(p.statsBest[(int)type]);
            Assert.NotNull(p.statsTotals[(int)type]);
            // Each game type has three goal slots, keyed 0 to 2.
            Assert.Equal(new[] { 0, 1, 2 }, p.currentGoals[(int)type].Keys.ToArray());
        }
        // Adventure shares Classic's number, so both read the same per-type entries.
        Assert.Equal((int)GameType.Classic, (int)GameType.Adventure);
        Assert.Equal((int)EquipmentSlot.Face, (int)Equipment.EquipmentType.mask);
    }

    [Fact]
    public void SaveThenLoadKeepsTheProfileAndAdjustCoinsSavesAndTells()
    {
        string data = Run.NewFolder();
        Run.Start(data);
        int told = 0;
        // The listener is on the first core. A count of 1 after the restart shows AdjustCoins told
        // it once and nothing told it again.
        GameCore.core.CoinsChanged.AddListener(() => told++);
        GameCore.core.AdjustCoins(250);
        string id = GameCore.core.profile.id;

        // Starting again on the same folder reads back what was saved: the same id and the 250
        // gold.
        Run.Start(data);
        Assert.Equal(1, told);
        Assert.Equal(id, GameCore.core.profile.id);
        Assert.Equal(250, GameCore.core.profile.gold);
        Assert.Equal(3, GameCore.core.profile.currentGoals[0].Count);
    }

    [Fact]
    public void GeneratedRingsAndPetsLandInTheProfileAndUpgradesStopAtMaxLevel()
    {
        Run.Start();
        Ring ring = GameCore.core.GenerateNewRing(12);
        Pet pet = GameCore.core.GenerateNewPet(3);
        Assert.Same(ring, GameCore.core.profile.rings[ring.id]);
        Assert.Same(pet, GameCore.core.profile.pets[pet.id]);
        // Once a ring holds an id, the next id handed out differs from it.
        Assert.NotEqual(ring.id, GameCore.core.GenerateNewRingID());
        Assert.Equal(12, ring.itemLevel);
        Assert.InRange(ring.modifierPrimary, 0.0001f, 5f);
        Assert.NotEqual("", Ring.GetModifierDescription(ring.modifierSecondaryVariable));
        Assert.True(ring.GetTitle().Length > 0 && pet.GetTitle().Length > 0);
        Assert.InRange(pet.iconNumber, 0, GameCore.core.storeIcons.Length - 1);

        float before = ring.modifierPrimary;
        // The assertion after the loop shows that calls past maxLevel leave the level at maxLevel.
        for (int i = 0; i < 10; i++) GameCore.core.UpgradeRing(ring.id);
        Assert.Equal(ring.maxLevel, ring.level);
        Assert.True(ring.IsMaxLevel());
        Assert.True(ring.modifierPrimary > before);
        for (int i = 0; i < 10; i++) GameCore.core.UpgradePet(pet.id);
        Assert.Equal(pet.maxLevel, pet.level);
    }

    [Fact]
    public void AnAchievementIsPaidOnce()
    {
        Run.Start();
        GameCore.core.profile.statisticsTotals.upgradesPurchased = 5;
        GameCore.core.ProcessPurchaseAchievements();
        // Gold is read after the first purchase check, so any later gain can only come from
        // Newbie.
        float gold = GameCore.core.profile.gold;
        GameCore.core.ProcessPurchaseAchievements();
        GameCore.core.CompleteAchievement(SocialAchievement.Newbie);
        GameCore.core.CompleteAchievement(SocialAchievement.Newbie);
        Assert.True(gold > 0);
        // Two entries, the purchase achievement and Newbie, each added once despite the repeated
        // calls.
        Assert.Equal(2, GameCore.core.profile.achievements.Count);
        Assert.True(GameCore.core.profile.gold > gold);
    }

    [Fact]
    public void GoalsAreFilledDismissedReplacedAndTheWeeklyGoalComesAndGoes()
    {
        Run.Start();
        var goals = GameCore.core.profile.currentGoals[(int)GameCore.core.gameType];
        Goal first = goals[1];
        // Dismissing slot 1 puts a differently named goal there, with the same index.
        GoalManager.DismissGoal(1);
        Assert.NotEqual(first.name, goals[1].name);
        Assert.Equal(1, goals[1].index);

        Goal done = goals[0];
        done.PrimarySet(done.counterPrimaryGoal);
        done.SecondarySet(done.counterSecondaryGoal);
        GoalManager.ReplaceCompletedGoals();
        // The finished goal's name is recorded in the completed list, and its slot gets a new goal
        // that is not yet complete.
        Assert.Equal(done.name, GameCore.core.profile.completedGoals[(int)GameCore.core.gameType][0]);
        Assert.False(goals[0].Complete());
        // The three slots hold three different goals.
        Assert.Equal(3, goals.Select(g => g.Value.name).Distinct().Count());

        GoalManager.AddNewWeeklyGoal();
        Goal weekly = GameCore.core.profile.activeSpecialGoals[-10000];
        GoalManager.RemoveCompletedWeeklyGoal();
        // An unfinished weekly goal is left in place.
        Assert.Same(weekly, GameCore.core.profile.activeSpecialGoals[-10000]);
        weekly.PrimarySet(weekly.counterPrimaryGoal);
        weekly.SecondarySet(weekly.counterSecondaryGoal);
        GoalManager.RemoveCompletedWeeklyGoal();
        Assert.False(GameCore.core.profile.activeSpecialGoals.ContainsKey(-10000));
    }
}
