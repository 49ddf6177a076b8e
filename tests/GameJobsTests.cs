/*
 * Plays whole runs through Player command strings ("press", "frames", "swipe", "touch", "key",
 * "show") and checks what each game job does to GameController.game, its player and the run's
 * Statistics. Play starts a fresh profile, goes through the menus with a fixed random seed and
 * leaves a run going. The helpers then draw enemies, pucks, projectiles and items from the game's
 * own pools and prefabs, and use Contact to call trigger methods directly. Each test ends by
 * asserting that the engine recorded no exceptions.
 */
using System;
using System.Linq;
using System.Reflection;
using SuperPuckJamData;
using UnityEngine;
using Xunit;

// Issue 7: a run played from the player, one test per job. Contacts a scene would make through its tags and placement are
// delivered as the engine's message to the real objects (Contact).
public class GameJobsTests
{
    /// <summary>
    /// These are read on every use, so after a restart inside a test they follow whatever
    /// GameController.game and GameCore.core hold at that moment.
    /// </summary>
    static GameController Game => GameController.game;
    static PlayerController Hero => GameController.game.player;
    static Statistics Stats => GameCore.core.statistics;

    // A run from the menu's mode dialog to "Go!" on a new profile (the tutorial seen before), changed first by `profile` and
    // the menu commands.
    internal static Player Play(Action<Profile> profile = null, params string[] menu)
    {
        UnityEngine.Random.InitState(7);
        Player p = Run.Start();
        GameCore.core.profile.hideTutorial = true;
        // The profile hook runs before any menu command, so its changes are in place when the run
        // reads the profile.
        profile?.Invoke(GameCore.core.profile);
        p.Do("press TitleScreenController.MainMenu", "frames 5");
        p.Do(menu);
        // Seeding again right before StartGame makes the run begin from the same random state,
        // whatever the menu commands drew in between.
        UnityEngine.Random.InitState(7);
        p.Do("press TitleScreenController.StartGame 0", "frames 200");
        Assert.Empty(Engine.exceptions);
        return p;
    }

    // The engine's trigger message, as a scene's tag and placement would give it: `other` carries its tag.
    internal static void Contact(Component target, string message, Component other, string tag)
    {
        other.gameObject.tag = tag;
        // If the component passed is not itself a Collider2D, its GameObject's Collider2D is used,
        // as when an enemy or a projectile is passed whole.
        Collider2D col = other as Collider2D ?? other.GetComponent<Collider2D>();
        // NonPublic lets private trigger methods be found. A name that does not exist makes
        // GetMethod return null, and the Invoke call then throws a NullReferenceException.
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { col });
    }

    [Fact]
    public void TheRunStartsFromTheProfileGearAndLevel()
    {
        // AddLife1 raises maxLife to 4. SpecialAttack1-1 unlocks only the first special button.
        Player p = Play(null, "press TitleScreenController.ApplyUpgrade AddLife1 False", "press TitleScreenController.ApplyUpgrade SpecialAttack1-1 False");
        Assert.Equal(4, Hero.maxLife);
        Assert.Equal(GameMode.Normal, Game.gameMode);
        Assert.True(Game.attackEnabled);
        Assert.False(Game.specialButtons[0].isLocked);
        Assert.True(Game.specialButtons[1].isLocked);
        Assert.Equal(1f, Game.masterChargeMaximum);
        Assert.All(GameCore.core.profile.currentGoals[0].Values, goal => Assert.NotNull(goal.GoalComplete));

        Profile profile = GameCore.core.profile;
        profile.level = 10;
        // The equipment, ring and event are added mid-run, so they count only after the restart
        // below.
        GameCore.core.AddEquipment("Equipment-Test", 0, "masterRageGain", 0.2f, EquipmentSlot.Neck);
        profile.equippedEquipment[(int)EquipmentSlot.Neck] = "Equipment-Test";
        Ring ring = GameCore.core.GenerateNewRing(1);
        ring.modifierPrimaryVariable = "masterGoldModifierItems";
        ring.modifierPrimary = 0.5f;
        // Clearing the other two variables leaves 0.5 as the ring's only modifier, so items gold
        // becomes 1 + 0.5 = 1.5.
        ring.modifierSecondaryVariable = ring.modifierTertiaryVariable = null;
        profile.equippedRings[0] = ring;
        // The event runs from a day ago to a day ahead, so it is active at the restart.
        profile.events.Add(new SuperPuckJamData.Event { active = true, startDate = DateTime.Now.AddDays(-1), expirationDate = DateTime.Now.AddDays(1),
            modifierPrimaryVariable = "masterLuckPercentage", modifierPrimary = 0.1f });
        // Pause, quit, game over and StartGame make a new run read the changed profile.
        p.Do("press GameController.Pause", "press GameController.QuitGame", "frames 600", "press GameController.LoadGameOver", "frames 5",
            "press TitleScreenController.StartGame 0", "frames 200");
        Assert.Equal(2f, Game.masterChargeMaximum);
        Assert.Equal(1f + 0.2f + 0.05f, Game.masterRageGain, 4);
        Assert.Equal(1.5f, Game.masterGoldModifierItems, 4);
        Assert.Equal(0.1f + 0.02f, Game.masterLuckPercentage, 4);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ThePhasesRunNormalChoiceStormsAndABoss()
    {
        Player p = Play();
        Game.TouchZoneChoice.transform.position = new Vector3(5f, 0f, 0f); // the scene's right half of the screen
        var modes = new System.Collections.Generic.HashSet<GameMode>();
        int choices = 0;
        // Steps one frame at a time for up to 6000 frames and stops once two choices are made.
        // Each frame's mode is collected to show that a scripted phase came along the way.
        for (int i = 0; i < 6000 && choices < 2; i++)
        {
            if (Game.gameMode == GameMode.Choice && Game.choiceText.activeSelf)
            {
                // The first choice is answered with a swipe on the right side and the second with
                // the S key, so both inputs are covered.
                p.Do(choices++ == 0 ? "swipe 1000 360 1000 560" : "key S");
                Assert.False(Game.choiceText.activeSelf);
            }
            else p.Do("frames 1");
            modes.Add(Game.gameMode);
        }
        Assert.Equal(2, choices);
        Assert.Contains(GameMode.Scripted, modes);
        Assert.True(Stats.enemiesMissed > 0);

        while (Game.gameMode != GameMode.Normal) p.Do("frames 1");
        // Back in Normal mode, a distance of 1000 with the mode timer at zero makes the next frame
        // switch to the boss, here the Blimp.
        Game.distance = 1000f;
        Game.gameModeTimer = 0f;
        p.Do("frames 1");
        Assert.Equal(GameMode.Boss, Game.gameMode);
        Assert.Equal(Boss.Blimp, BossManager.bossManager.currentBoss);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void APuckIsThrownChargedAndRecycledOffScreen()
    {
        Player p = Play();
        p.Do("swipe 660 360 600 360", "frames 6");
        Assert.Equal(1f, Stats.pucksThrown);
        // Single fails unless exactly one pooled puck is active.
        GameObject puck = Game.puckPool.objects.Single(o => o.activeSelf);
        Vector2 fresh = puck.GetComponent<Rigidbody2D>().velocity;
        // After 120 frames the puck has left the screen and is back in the pool, inactive.
        p.Do("frames 120");
        Assert.False(puck.activeSelf);
        p.Do("swipe 660 360 600 360", "frames 6");
        Assert.Equal(fresh, puck.GetComponent<Rigidbody2D>().velocity); // nothing kept from its last flight
        p.Do("frames 120");

        // The extra 160 on this swipe gives a charged shot, which also enables the trigger
        // collider.
        p.Do("swipe 660 360 600 360 160", "frames 6");
        Assert.Equal(1f, Stats.chargedShots);
        Assert.True(puck.activeSelf);
        Assert.True(puck.GetComponent<Puck>().chargeMode >= 1f);
        Assert.True(puck.GetComponent<Puck>().triggerCollider != null && puck.GetComponent<Puck>().triggerCollider.enabled);
        // The pool has not grown: every throw so far reused its first objects.
        Assert.Equal(Game.puckPool.initialSize, Game.puckPool.objects.Count);

        // MakeCritical runs with this at 1. Reset must then restore the trail width and hide the
        // mega-critical particle, as a reused pooled puck needs.
        Game.masterMegaCriticalPercentage = 1f;
        Puck mega = LivePuck();
        float width = mega.trailRenderer.startWidth;
        mega.MakeCritical();
        mega.Reset(); // reused
        Assert.Equal(width, mega.trailRenderer.startWidth, 4);
        Assert.False(mega.particleMegaCritical.activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    // A puncher from its pool, walked in beside the player (where the scene's row of enemies would meet it).
    internal static EnemyController EnemyBesideHero()
    {
        Game.InstantiatePuncher();
        // The last active object in pool order is taken as the puncher just spawned. It is moved 1
        // unit to the player's right.
        EnemyController enemy = Game.enemyPool.objects.Select(o => o.GetComponent<EnemyController>()).Last(e => e.gameObject.activeSelf);
        enemy.myTransform.position = Hero.myTransform.position + new Vector3(1f, 0f, 0f);
        return enemy;
    }

    [Fact]
    public void TheStickSwingsAndStrikesAutomatically()
    {
        Player p = Play();
        EnemyController walker = null;
        // Waits up to 900 frames for a live enemy that has walked left of x = 4.
        for (int i = 0; i < 900 && walker == null; i++)
        {
            p.Do("frames 1");
            walker = Game.enemyPools.SelectMany(pool => pool.objects).Select(o => o.GetComponent<EnemyController>())
                .FirstOrDefault(e => e.gameObject.activeSelf && !e.dying && e.myTransform.position.x < 4f);
        }
        Assert.True(Hero.swing >= 1f);
        // A touch at mid-screen swings the stick: one swing, one hit, and that walker killed.
        p.Do("touch 640 360", "frames 30");
        Assert.Equal(1f, Stats.stickSwung);
        Assert.Equal(1f, Stats.stickHits);
        Assert.False(walker.gameObject.activeSelf);
        Assert.Equal(1f, Stats.enemiesKilled);

        // At 1 the preemptive strike kills the enemy before it does harm, so life stays full.
        Game.masterStickPreemptivePercentage = 1f;
        EnemyController first = EnemyBesideHero();
        Contact(Hero, "OnTriggerStay2D", first, "Ene");
        p.Do("frames 60");
        Assert.Equal(1f, Stats.preemptiveStrikes);
        Assert.False(first.gameObject.activeSelf);
        Assert.Equal(Hero.maxLife, Hero.life);

        // Preemptive is switched off so the next contact takes the counterattack path. That enemy
        // dies too, but the player loses a life first.
        Game.masterStickPreemptivePercentage = 0f;
        Game.masterStickCounterattackPercentage = 1f;
        EnemyController second = EnemyBesideHero();
        Contact(Hero, "OnTriggerStay2D", second, "Ene");
        p.Do("frames 60");
        Assert.Equal(1f, Stats.counterAttacks);
        Assert.False(second.gameObject.activeSelf);
        Assert.Equal(Hero.maxLife - 1, Hero.life);
        // Three kills: the walker, the preemptive victim and the counterattacked enemy.
        Assert.Equal(3f, Stats.enemiesKilled);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheFourSpecialsFireFromButtonsAndKeysAndTheItemSlotKeepsAnItem()
    {
        Player p = Play(null, "press TitleScreenController.ApplyUpgrade SpecialAttack1-1 False", "press TitleScreenController.ApplyUpgrade SpecialAttack2-1 False",
            "press TitleScreenController.ApplyUpgrade SpecialAttack3-1 False", "press TitleScreenController.ApplyUpgrade SpecialAttack4-1 False");
        Game.FillRage();
        // The combo is set first so the check after the storm can see it unchanged.
        Game.combo = 6f;
        p.Do("frames 2", "key Alpha4", "frames 40");
        Assert.Equal(1f, Stats.specialPuckStorm);
        // The storm throws seven pucks.
        Assert.Equal(7f, Stats.pucksThrown);
        Assert.Equal(6f, Game.combo); // the storm's own pucks are no misses
        Game.FillRage();
        p.Do("frames 2", "press SpecialAttackButton[1].ButtonPressed", "frames 40");
        Assert.Equal(1f, Stats.specialHowitzer);
        Assert.Equal(3f, Hero.HowitzerMode);
        p.Do("key Alpha2", "frames 40");
        Assert.Equal(1f, Stats.specialEnforcer);
        Assert.Equal(1f, Hero.EnforcerMode);
        Assert.Equal(Hero.maxLife - 1, Hero.life);
        EnemyController enemy = EnemyBesideHero();
        Game.FillRage();
        p.Do("frames 2", "press SpecialAttackButton[3].ButtonPressed", "frames 40");
        Assert.Equal(1f, Stats.specialCheck);
        Assert.False(enemy.gameObject.activeSelf);

        // At full life the food item is kept in the item slot instead of being used. The BackQuote
        // key uses it later, taking life from 1 to 2.
        Hero.life = Hero.maxLife;
        Item food = Collect(0);
        Assert.Same(food, Game.savedItem);
        Hero.life = 1;
        p.Do("frames 2", "key BackQuote", "frames 2");
        Assert.Null(Game.savedItem);
        Assert.Equal(2, Hero.life);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EnemiesAndProjectilesHurtThePlayerUntilItDies()
    {
        Player p = Play();
        Game.FillRage();
        Contact(Hero, "OnTriggerStay2D", EnemyBesideHero(), "Ene");
        p.Do("frames 60");
        Assert.Equal(Hero.maxLife - 1, Hero.life);
        // Rage started full, so after the hit it reads 1 minus masterRageHitLoss.
        Assert.Equal(1f - Game.masterRageHitLoss, Hero.rage, 4);
        Assert.Equal(1f, Stats.hitByEnemies);

        // With avoidance at 1 the tire does no harm and is counted as neglected damage.
        Game.masterDamageAvoidPercentage = 1f;
        Contact(Hero, "OnTriggerEnter2D", UnityEngine.Object.Instantiate(Game.tires, Game.offscreen, Quaternion.identity).GetComponent<Projectile>(), "Pro");
        Assert.Equal(Hero.maxLife - 1, Hero.life);
        Assert.Equal(1f, Stats.damageNeglected);
        Projectile glass = UnityEngine.Object.Instantiate(Game.glass, Game.offscreen, Quaternion.identity).GetComponent<Projectile>();
        glass.score = 50f;
        Contact(Hero, "OnTriggerEnter2D", glass, "Pro");
        Assert.Equal(0f, Game.score); // glass that hits the player is no kill
        Game.masterDamageAvoidPercentage = 0f;

        // The shield takes the bottle: it is used up and life stays where it was.
        Hero.ShieldMode = 1f;
        Game.ThrowBottle(0f);
        Projectile bottle = Game.projectiles.Last();
        Contact(Hero, "OnTriggerEnter2D", bottle, "Pro");
        Assert.Equal(Hero.maxLife - 1, Hero.life);
        Assert.Equal(0f, Hero.ShieldMode);
        Assert.Equal(1f, Stats.hitByBottles);

        Game.ThrowKeg();
        Contact(Hero, "OnTriggerEnter2D", Game.projectiles.Last(), "Pro");
        // The keg costs two lives, which here leaves the player dying.
        Assert.Equal(Hero.maxLife - 3, Hero.life);
        Assert.True(Hero.dying);
        Game.AddGoldDirect(100f);
        p.Do("press GameController.Pause", "press GameController.ShowConfirm", "press GameController.QuitGame", "frames 900");
        Assert.True(Game.gameOver);
        Assert.Equal(1, GameCore.core.profile.gamesPlayed);
        // Gold added during the run ends up as the profile's gold once the run is over.
        Assert.Equal(Game.gold, GameCore.core.profile.gold);
        Assert.Empty(Engine.exceptions);
    }

    internal static Puck LivePuck()
    {
        // Takes a pooled puck and resets it so a test can pass it to Contact without swiping. It
        // is never moved.
        Puck puck = Game.puckPool.GetObject().GetComponent<Puck>();
        puck.Reset();
        return puck;
    }

    [Fact]
    public void PucksBreakWhatIsThrownAndPayForIt()
    {
        Player p = Play();
        Game.ThrowBottle(0f);
        Projectile bottle = Game.projectiles.Last();
        Contact(bottle, "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.Equal(1f, Stats.bottlesKilled);
        // Breaking the bottle counts the kill and gives 0.1 rage.
        Assert.Equal(0.1f, Hero.rage, 4);

        int items = UnityEngine.Object.FindObjectsOfType<Item>().Length;
        Game.ThrowCrate();
        Contact(Game.projectiles.Last(), "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.Equal(1f, Stats.cratesKilled);
        Assert.True(UnityEngine.Object.FindObjectsOfType<Item>().Length > items);

        Game.ThrowKeg();
        Projectile keg = Game.projectiles.Last();
        EnemyController enemy = EnemyBesideHero();
        // The enemy is put on the keg's spot so that breaking the keg catches it.
        enemy.myTransform.position = keg.myTransform.position;
        Contact(keg, "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.Equal(1f, Stats.kegsKilled);
        Assert.True(enemy.dying);

        Projectile glass = UnityEngine.Object.Instantiate(Game.glass).GetComponent<Projectile>();
        Contact(glass, "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.True(glass.dying);

        float score = Game.score;
        Game.InstantiateLight();
        Projectile light = Game.projectiles.Last();
        Contact(light, "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.Equal(1f, Stats.lightsDestroyed);
        Assert.False(light.transform.Find("Fixture").gameObject.activeSelf);
        Contact(light, "OnTriggerEnter2D", Game.groundEffector.GetComponent<BoxCollider2D>(), "Gro");
        // Once hit, the light is counted and its Fixture child hidden. Touching the ground
        // afterwards adds at least 500 to the score.
        Assert.True(Game.score >= score + 500f);

        Game.InstantiateBlimp();
        Projectile blimp = Game.projectiles.Last();
        Item prize = blimp.GetComponentInChildren<Item>();
        Contact(blimp, "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.Equal(1f, Stats.blimpsDestroyed);
        // Breaking the blimp frees its prize: unparented and no longer kinematic.
        Assert.Null(prize.transform.parent);
        Assert.False(prize.rigidBody2D.isKinematic);
        Assert.Equal(7f, Game.combo);
        p.Do("frames 2");
        Assert.Empty(Engine.exceptions);
    }

    // An item of the scene's items[index] touching the player's collect circle; a kind no slot of items[] names is given.
    internal static Item Collect(int index, string type = null, float score = 0f)
    {
        // The prefab is created at the game's offscreen point, so only Contact brings it to the
        // player. A null type keeps the prefab's own kind.
        Item item = UnityEngine.Object.Instantiate(Game.items[index], Game.offscreen, Quaternion.identity).GetComponent<Item>();
        item.type = type ?? item.type;
        item.score = score;
        Contact(item, "OnTriggerEnter2D", Hero.collectCollider, "Player");
        return item;
    }

    [Fact]
    public void ItemsAreCollectedOnceAndDoWhatTheirKindDoes()
    {
        Player p = Play();
        // Coin prefab at index 2 with a score of 250. It is touched twice to show that only one
        // collection counts.
        Item coin = Collect(2, null, 250f);
        Contact(coin, "OnTriggerEnter2D", Hero.collectCollider, "Player");
        p.Do("frames 1");
        Assert.Equal(1f, Stats.itemsCollected);
        Assert.Equal(50f * Game.masterGoldModifierItems, Game.gold);
        Assert.Equal(250f, Game.score);
        // The == null check is true once the engine object has been destroyed, which the coin is
        // after the next frame.
        Assert.True(coin == null);

        Hero.life = 1;
        Collect(0);
        Assert.Equal(2, Hero.life);
        float speed = Game.speed;
        Collect(10);
        // The item at index 10 takes 0.05 off the speed.
        Assert.Equal(speed - 0.05f, Game.speed, 4);
        Collect(9);
        Assert.Equal(1f, Stats.poisonCollected);
        Collect(8);
        Assert.Single(Game.casesCollected);
        Collect(6, "Shield");
        Assert.Equal(1f, Hero.ShieldMode);
        Collect(6, "Ice");
        Assert.True(Hero.WaveMode > 0f);
        EnemyController enemy = EnemyBesideHero();
        Collect(6, "Grenade");
        Assert.True(enemy.dying);
        speed = Game.speed;
        Collect(5);
        p.Do("frames 2");
        Assert.True(Hero.invincible);
        p.Do("frames 120");
        // The first potion's boost is 120 frames old. With the second potion, invincibility and
        // more than double speed still hold 300 frames later, and both are gone 200 frames after
        // that.
        Collect(5); // a second speed potion during the first's boost
        p.Do("frames 300");
        Assert.True(Hero.invincible);
        Assert.True(Game.speed > speed * 2f);
        p.Do("frames 200");
        Assert.False(Hero.invincible);
        Assert.True(Game.speed < speed * 1.1f);
        // Ten collections: coin, items 0, 10, 9 and 8, three typed items at index 6 and two speed
        // potions.
        Assert.Equal(10f, Stats.itemsCollected);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void KillsPayScoreGoldCombosRageAndExperienceUpToALevel()
    {
        Player p = Play();
        Profile profile = GameCore.core.profile;
        // Experience sits 0.01 below the level-2 threshold, so these kills push the player to
        // level 2.
        profile.experience = GameCore.core.GetNextLevelExperience(1) - 0.01f;
        for (int i = 0; i < 5; i++)
            Contact(EnemyBesideHero(), "OnTriggerEnter2D", LivePuck(), "Puc");
        Assert.Equal(5f, Stats.enemiesKilled);
        Assert.Equal(5f, Game.combo);
        // Five kills at 100 score each, with a combo of 5.
        Assert.Equal(500f, Game.score);
        Assert.True(Hero.rage > 0f);
        Assert.Equal(2f, profile.level);

        float gold = Game.gold;
        Assert.True(gold > 0f);
        // 180 frames without a kill end the combo. That pays 5 times masterComboBaseMultiplier in
        // gold and records 5 as the maximum combo.
        p.Do("frames 180");
        Assert.Equal(0f, Game.combo);
        Assert.Equal(gold + 5f * Game.masterComboBaseMultiplier, Game.gold);
        Assert.Equal(5f, Stats.maximumCombo);

        Game.EnragePlayer(1);
        Assert.Equal(1f, Hero.rage);
        Assert.Equal(1f, Stats.timesEnraged);
        Contact(EnemyBesideHero(), "OnTriggerEnter2D", LivePuck(), "Puc");
        // One kill while enraged takes the score from 500 to 800: 300 at multiplier 3, against 100
        // a kill before.
        Assert.Equal(800f, Game.score);
        Assert.Equal(3f, Game.multiplier);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void PauseResumesAndTheQuitDialogRemembersItsToggle()
    {
        Player p = Play(profile =>
        {
            // Four active events, but the panel's names show only the first three.
            for (int i = 0; i < 4; i++)
                profile.events.Add(new SuperPuckJamData.Event { eventId = "e" + i, title = "Event " + i, active = true, expirationDate = DateTime.Now.AddDays(1) });
        });
        p.Do("press GameController.Pause", "frames 30");
        p.Do("press GoalPanel.SwitchModes -1", "frames 30"); // the goal panel's arrow: the events
        Assert.Equal(GoalSelectorMode.Events, Game.panelGoals.mode);
        Assert.Equal(new[] { "Event 0", "Event 1", "Event 2" }, Game.panelGoals.goalNames.Select(t => t.text));
        p.Do("press GoalPanel.SwitchModes 1", "frames 30");
        float distance = Game.distance;
        Assert.True(Game.paused);
        // Pausing stops time by setting timeScale to 0.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.panelPause.activeSelf);
        Assert.Contains("goalNames0: ", p.Do("show"));
        p.Do("key Escape", "frames 30");
        Assert.False(Game.paused);
        Assert.True(Game.distance > distance);

        // Escape pauses again, and ShowConfirm opens the quit dialog because the setting is still
        // off.
        p.Do("key Escape", "press GameController.ShowConfirm");
        Assert.True(Game.canvasConfirm.activeSelf);
        // Ticking the toggle and closing the dialog saves hideQuitConfirmation in the profile
        // settings without quitting.
        p.Do("press Toggle[HideQuitConfirm]", "press GameController.HideConfirm");
        Assert.False(Game.canvasConfirm.activeSelf);
        Assert.True(GameCore.core.profile.settings.hideQuitConfirmation);
        Assert.False(Game.gameOver);
        // With the setting on, ShowConfirm quits at once instead of asking.
        p.Do("press GameController.ShowConfirm");
        Assert.True(Game.gameOver);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AGoalIsDismissedForGoldDuringTheRun()
    {
        // 600 gold covers the 500 dismissal price shown in the dialog and leaves 100.
        Player p = Play(profile => profile.gold = 600);
        Goal goal = GameCore.core.profile.currentGoals[0][0];
        p.Do("press GameController.Pause", "frames 30", "press Button[goalButtons0]", "press GameController.ShowConfirmDismiss");
        Assert.Contains("textConfirmDismissAmount: DISMISS FOR 500", p.Do("show"));
        p.Do("press GameController.DismissGoal", "frames 120");
        Profile profile = GameCore.core.profile;
        Assert.Equal(100f, profile.gold);
        Assert.Equal(1f, profile.statisticsTotals.goalsDismissed);
        Assert.Equal(500f, profile.statisticsTotals.goldSpent);
        // Slot 0 holds a new goal, and all three slots stay filled.
        Assert.NotSame(goal, profile.currentGoals[0][0]);
        Assert.Equal(3, profile.currentGoals[0].Count);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void GameOverOpensCasesPaysGoalsBanksGoldOnceAndLeavesForTheMenus()
    {
        // A weekly goal that a single thrown puck completes, paying 700 gold under the -10000 key.
        Goal weekly = new Goal { name = "Weekly", counterPrimaryVariable = "pucksThrown", counterPrimaryGoal = 1f, gold = 700f, index = -10000 };
        Player p = Play(profile =>
        {
            profile.activeSpecialGoals[-10000] = weekly;
            profile.experience = GameCore.core.GetNextLevelExperience(1) - 1f;
        });
        Profile profile = GameCore.core.profile;
        Goal done = profile.currentGoals[0][1];
        // Set directly on the fields, bypassing PrimarySet and SecondarySet.
        done.counterPrimary = done.counterPrimaryGoal;
        done.counterSecondary = done.counterSecondaryGoal;
        Collect(8);
        Collect(8);
        p.Do("swipe 660 360 600 360", "frames 10");
        Assert.True(weekly.Complete());
        // The run's gold plus each goal's reward, scaled by masterGoldModifierGoals and rounded.
        float paid = Game.gold + Mathf.Round(done.gold * Game.masterGoldModifierGoals) + Mathf.Round(weekly.gold * Game.masterGoldModifierGoals);

        p.Do("press GameController.Pause", "press GameController.ShowConfirm", "press GameController.QuitGame", "frames 1500");
        Assert.True(Game.buttonDone.activeSelf);
        Assert.Equal(Stats.equipmentFound, profile.rings.Count);
        Assert.Equal(Stats.petsFound, profile.pets.Count);
        Assert.True(profile.rings.Count + profile.pets.Count >= 1);
        // Gold equals that sum exactly when both cases gave a ring or a pet. If either case gave
        // something else, the total differs.
        Assert.Equal(profile.rings.Count + profile.pets.Count == 2, Game.gold == paid);
        Assert.Equal(Game.gold, profile.gold);
        Assert.Equal(1f, profile.statisticsTotals.goalsCompleted);
        Assert.Equal(1f, profile.statisticsTotals.weeklyGoalsCompleted);
        Assert.NotSame(done, profile.currentGoals[0][1]);
        Assert.False(profile.activeSpecialGoals.ContainsKey(-10000));

        p.Do("press GameController.LoadGameOver", "frames 5");
        Assert.Equal("GameOver", Engine.loadedScene);
        // achievementList is a private field read by reflection. The flags allow both instance and
        // static, so either form is found.
        var achievements = (Achievement[])typeof(GameCore).GetField("achievementList", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(GameCore.core);
        // Earned achievements add their gold to the profile, so subtracting it leaves the gold
        // banked from the run.
        Assert.Equal(Game.gold, profile.gold - achievements.Where(a => profile.achievements.ContainsKey(a.id)).Sum(a => a.gold));
        Assert.Equal(1, profile.gamesPlayed);
        Assert.Equal(2f, profile.level);
        p.Do("press TitleScreenController.LevelScene", "frames 5");
        Assert.Equal("Level", Engine.loadedScene);
        // 900 frames on the Level scene, then its Back button returns to the main menu.
        p.Do("frames 900", "press Button[Back]", "frames 5");
        Assert.Equal("MainMenu", Engine.loadedScene);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheRunsStatisticsAreCountedAndMoveItsGoals()
    {
        Goal pets = new Goal { name = "Weekly", counterPrimaryVariable = "petLevelFound", counterPrimaryGoal = 10f, index = -10000 };
        Player p = Play(profile => profile.activeSpecialGoals[-10000] = pets);
        ProgressManager.SetPetLevel(2f);
        ProgressManager.SetPetLevel(3f);
        // The weekly goal's target of 10 keeps it open while its counter is checked.
        Assert.Equal(3f, pets.counterPrimary); // the best pet level, not a sum
        p.Do("swipe 660 360 600 360", "frames 30", "swipe 660 360 600 360", "frames 90", "touch 640 360", "frames 30");
        Contact(EnemyBesideHero(), "OnTriggerEnter2D", LivePuck(), "Puc");
        Game.ThrowBottle(0f);
        Contact(Game.projectiles.Last(), "OnTriggerEnter2D", LivePuck(), "Puc");
        Game.EnragePlayer(1);
        // Quitting ends the run, so its statistics are final, including gamesPlayed and
        // totalDistance.
        p.Do("press GameController.Pause", "press GameController.QuitGame");
        Assert.Equal(2f, Stats.pucksThrown);
        Assert.Equal(1f, Stats.stickSwung);
        Assert.Equal(1f, Stats.enemiesKilled);
        Assert.Equal(1f, Stats.bottlesKilled);
        Assert.Equal(1f, Stats.timesEnraged);
        Assert.Equal(1f, Stats.gamesPlayed);
        Assert.Equal(Game.distance, Stats.totalDistance);
        // Each current goal's primary counter must equal the Statistics field it names, read by
        // reflection as a float.
        foreach (Goal goal in GameCore.core.profile.currentGoals[0].Values)
            Assert.Equal((float)typeof(Statistics).GetField(goal.counterPrimaryVariable).GetValue(Stats), goal.counterPrimary);
        // At least one of those goals actually moved during the run.
        Assert.Contains(GameCore.core.profile.currentGoals[0].Values, goal => goal.counterPrimary > 0f);
        Assert.Empty(Engine.exceptions);
    }
}
