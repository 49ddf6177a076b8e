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
    static GameController Game => GameController.game;
    static PlayerController Hero => GameController.game.player;
    static Statistics Stats => GameCore.core.statistics;

    // A run from the menu's mode dialog to "Go!" (the tutorial seen before, unless firstRun); menu commands run first.
    internal static Player Play(bool firstRun = false, params string[] menu)
    {
        Player p = Run.Start();
        GameCore.core.profile.hideTutorial = !firstRun;
        p.Do("press TitleScreenController.MainMenu", "frames 5");
        p.Do(menu);
        UnityEngine.Random.InitState(7);
        p.Do("press TitleScreenController.StartGame 0", "frames 200");
        Assert.Empty(Engine.exceptions);
        return p;
    }

    // The engine's trigger message, as a scene's tag and placement would give it: `other` carries its tag.
    internal static void Contact(Component target, string message, Component other, string tag)
    {
        other.gameObject.tag = tag;
        Collider2D col = other as Collider2D ?? other.GetComponent<Collider2D>();
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { col });
    }

    [Fact]
    public void TheRunStartsFromTheProfileGearAndLevel()
    {
        Player p = Play(false, "press TitleScreenController.ApplyUpgrade AddLife1 False", "press TitleScreenController.ApplyUpgrade SpecialAttack1-1 False");
        Assert.Equal(4, Hero.maxLife);
        Assert.Equal(GameMode.Normal, Game.gameMode);
        Assert.True(Game.attackEnabled);
        Assert.False(Game.specialButtons[0].isLocked);
        Assert.True(Game.specialButtons[1].isLocked);
        Assert.Equal(1f, Game.masterChargeMaximum);

        Profile profile = GameCore.core.profile;
        profile.level = 10;
        GameCore.core.AddEquipment("Equipment-Test", 0, "masterRageGain", 0.2f, EquipmentSlot.Neck);
        profile.equippedEquipment[(int)EquipmentSlot.Neck] = "Equipment-Test";
        Ring ring = GameCore.core.GenerateNewRing(1);
        ring.modifierPrimaryVariable = "masterGoldModifierItems";
        ring.modifierPrimary = 0.5f;
        ring.modifierSecondaryVariable = ring.modifierTertiaryVariable = null;
        profile.equippedRings[0] = ring;
        profile.events.Add(new SuperPuckJamData.Event { active = true, startDate = DateTime.Now.AddDays(-1), expirationDate = DateTime.Now.AddDays(1),
            modifierPrimaryVariable = "masterLuckPercentage", modifierPrimary = 0.1f });
        p.Do("press GameController.Pause", "press GameController.QuitGame", "frames 600", "press GameController.LoadGameOver", "frames 5",
            "press TitleScreenController.StartGame 0", "frames 200");
        Assert.Equal(2f, Game.masterChargeMaximum);
        Assert.Equal(1f + 0.2f + 0.05f, Game.masterRageGain, 4);
        Assert.Equal(1.5f, Game.masterGoldModifierItems, 4);
        Assert.Equal(0.1f + 0.02f, Game.masterLuckPercentage, 4);
        Assert.Empty(Engine.exceptions);
    }
}
