/*
 * Checks the Game scene's combat, pickup, boss, game-over and tutorial rules by starting a run
 * with Play and calling trigger handlers directly through Contact, then advancing the simulation
 * with frame commands on the returned Player. Play, Contact, LivePuck, EnemyBesideHero and Collect
 * come from GameJobsTests through the static import. Each test reads the GameController and
 * GameCore singletons through the three properties below. Several tests repeat a contact to prove
 * that a second hit, kill or pickup changes nothing.
 */
using System.Linq;
using SuperPuckJamData;
using UnityEngine;
using Xunit;
using static GameJobsTests;

// Issue 5: the rules of the Game scene's classes, through the real objects of a run played from the player.
public class GameSceneTests
{
    /// <summary>
    /// Expression-bodied, so each access looks the singleton up again rather than holding the
    /// object of an earlier run.
    /// </summary>
    static GameController Game => GameController.game;
    static PlayerController Hero => GameController.game.player;
    static Statistics Stats => GameCore.core.statistics;

    [Fact]
    public void APuckKillsAnEnemyAndTheRunCountsItOnce()
    {
        Play();
        EnemyController enemy = EnemyBesideHero();
        Contact(enemy, "OnTriggerEnter2D", LivePuck(), "Puc");
        // Score and gold are captured between the two contacts, so the second puck on the dead
        // enemy must leave both unchanged and enemiesKilled at 1.
        float score = Game.score, gold = Game.gold;
        Contact(enemy, "OnTriggerEnter2D", LivePuck(), "Puc");
        // 100 is the score asserted for a single kill, while gold only has to be positive.
        Assert.Equal(100f, score);
        Assert.True(gold > 0f);
        Assert.Equal(score, Game.score);
        Assert.Equal(gold, Game.gold);
        Assert.Equal(1f, Stats.enemiesKilled);
        Assert.False(enemy.gameObject.activeSelf);
    }

    [Fact]
    public void AnEnemyThatReachesThePlayerHurtsIt()
    {
        Player p = Play();
        EnemyController enemy = EnemyBesideHero();
        // Two stay contacts before the frames still cost one enemy's damage and one hitByEnemies
        // count, so staying in contact doesn't hurt twice over this span.
        Contact(Hero, "OnTriggerStay2D", enemy, "Ene");
        Contact(Hero, "OnTriggerStay2D", enemy, "Ene");
        p.Do("frames 60");
        Assert.Equal(Hero.maxLife - enemy.damage, Hero.life);
        Assert.Equal(1f, Stats.hitByEnemies);
    }

    [Fact]
    public void AnItemIsCollectedOnce()
    {
        Player p = Play();
        Item coin = Collect(3);
        // The coin from Collect(3) is touched again by the player's collect collider, and gold
        // still equals one coin's worth, so an item pays only once.
        Contact(coin, "OnTriggerEnter2D", Hero.collectCollider, "Player");
        p.Do("frames 1");
        Assert.Equal(100f * Game.masterGoldModifierItems, Game.gold);
        Assert.Equal(1f, Stats.itemsCollected);
    }

    [Fact]
    public void ABossPhaseStartsItsBossIsKilledAndCounted()
    {
        Player p = Play();
        // Three boss phases run in a row, and the last blimp is the one that takes the ramming
        // branch.
        foreach (Boss boss in new[] { Boss.Blimp, Boss.Jamboni, Boss.Blimp })
        {
            // Forcing Normal mode with an expired timer and pushing the distance by bossDistance
            // makes the next frame start the following boss.
            Game.gameMode = GameMode.Normal;
            Game.gameModeTimer = 0f;
            Game.distance += BossManager.bossManager.bossDistance;
            p.Do("frames 1");
            Assert.Equal(GameMode.Boss, Game.gameMode);
            Assert.Equal(boss, BossManager.bossManager.currentBoss);
            GameObject bossObject = BossManager.bossManager.currentBossObject;
            // The cast to Component gives both branches of the conditional the same type.
            Component target = boss == Boss.Blimp ? bossObject.GetComponent<BlimpController>() : (Component)bossObject.GetComponent<JamboniController>();
            if (target is BlimpController blimp)
            {
                blimp.life = 25f; // a hit under 25 breaks the shield off
                Contact(blimp, "OnTriggerEnter2D", LivePuck(), "Puc");
                Assert.False(blimp.hasShield);
                if (blimp.level > 0) // the second blimp: its entry run ends, then it rams
                {
                    while (blimp.mode != 0 || blimp.subMode != 2) p.Do("frames 1");
                    // Jumping straight to mode 1, sub-mode 2 skips the wait for the ram, and after
                    // one frame at x 0.4 the blimp must be in sub-mode 3 without having harmed the
                    // player.
                    blimp.NewMode(1, 2);
                    blimp.life -= 20f; // this attack's damage limit, reached as it passes x 0.5
                    blimp.myTransform.position = new Vector3(0.4f, blimp.myTransform.position.y, 0f);
                    p.Do("frames 1");
                    Assert.Equal(3, blimp.subMode);
                    Assert.Equal(Hero.maxLife, Hero.life);
                    blimp.HitDelay(1f, 0.1f); // a wave's hit, landing as it dies
                }
            }
            // Life is set by reflection because the two controllers are reached through Component,
            // and at 1 the next puck kills either boss.
            target.GetType().GetField("life").SetValue(target, 1f);
            Contact(target, "OnTriggerEnter2D", LivePuck(), "Puc"); // the first blimp still in its entry run
            // 600 frames let the death play out until the manager clears currentBoss.
            p.Do("frames 600");
            Assert.Equal(Boss.None, BossManager.bossManager.currentBoss);
        }
        // Every boss kill also counts in enemiesKilled: 2 blimps + 1 Jamboni = 3.
        Assert.Equal(2f, Stats.blimpBossesKilled);
        Assert.Equal(1f, Stats.jambonisKilled);
        Assert.Equal(3f, Stats.enemiesKilled);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void CasesAtGameOverAddTheirRingPetOrGoldToTheProfile()
    {
        Player p = Play(profile => profile.statisticsTotals.equipmentFound = 1);
        Profile profile = GameCore.core.profile;
        // Four cases are collected, matching the casesCollected the statistics must report.
        for (int i = 0; i < 4; i++)
            Collect(8);
        float run = Game.gold;
        // Pausing and quitting end the run, and 3000 frames carry it through game over until the
        // done button shows.
        p.Do("press GameController.Pause", "press GameController.QuitGame", "frames 3000");
        Assert.Equal(4f, Stats.casesCollected);
        Assert.Equal(Stats.equipmentFound, profile.rings.Count);
        Assert.Equal(Stats.petsFound, profile.pets.Count);
        // Each case becomes a ring, a pet or gold, so gold rises above the run's total only when
        // fewer than four became rings or pets; for example, 2 rings and 1 pet make 3 < 4, so gold
        // must have risen.
        Assert.Equal(profile.rings.Count + profile.pets.Count < 4, Game.gold > run);
        Assert.Equal(Game.gold, profile.gold);
        Assert.True(Game.buttonDone.activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheTutorialEndsInANormalRun()
    {
        // Turning the tutorial back on makes the run open in Tutorial mode.
        Player p = Play(profile => profile.hideTutorial = false);
        Assert.Equal(GameMode.Tutorial, Game.gameMode);
        // Each prompt is checked on the shown screen before the input that clears it: a left
        // swipe, a touch, then the up arrow.
        Assert.Contains("Swipe left", p.Do("frames 60", "show"));
        p.Do("swipe 660 360 600 360", "frames 200");
        Assert.Contains("swing the stick", p.Do("show"));
        p.Do("touch 640 360", "frames 90");
        Assert.Contains("pick your way", p.Do("show"));
        p.Do("press GameController.UpArrow", "frames 200");
        Assert.Equal(GameMode.Normal, Game.gameMode);
        Assert.True(GameCore.core.profile.hideTutorial);
        Assert.False(Hero.tutorialMode);
        // Finishing the tutorial must leave every goal of the first goal set with a GoalComplete
        // value.
        Assert.All(GameCore.core.profile.currentGoals[0].Values, goal => Assert.NotNull(goal.GoalComplete));
        Assert.Empty(Engine.exceptions);
    }
}
