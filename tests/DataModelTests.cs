/*
 * Checks that saved-game objects survive a write and a read through one shared serializer, and
 * that their display texts, prices and goal counters follow fixed rules. RoundTrip writes a value
 * to a memory stream, rewinds it and reads an object of the same type back. The profile test
 * compares the two objects through their JSON text with fields included, so any member that is
 * dropped or changed shows as a string difference. The other tests call the models' own methods
 * directly, and the wire test writes two messages into one stream to see how they merge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SuperPuckJamData;
using Xunit;

// The saved-data model (002) and its precompiled serializer (003).
public class DataModelTests
{
    static readonly SuperPuckJamDataSerializer model = new SuperPuckJamDataSerializer();
    /// <summary>
    /// System.Text.Json skips public fields unless IncludeFields is set; with it, field values take
    /// part in the comparison and not only properties.
    /// </summary>
    static readonly JsonSerializerOptions everyField = new JsonSerializerOptions { IncludeFields = true };

    static T RoundTrip<T>(T value)
    {
        var stream = new MemoryStream();
        model.Serialize(stream, value);
        // The write leaves the position at the end. Reading from there would see no bytes and
        // return an empty object rather than the one written.
        stream.Position = 0;
        return (T)model.Deserialize(stream, null, typeof(T));
    }

    static Goal NewGoal(int id, float target)
    {
        return new Goal { id = id, index = id, name = "Goal " + id, counterPrimaryVariable = "enemiesKilled", counterPrimaryGoal = target, gold = 50 };
    }

    [Fact]
    public void AWholeProfileComesBackEqual()
    {
        // Every date uses this one fixed time so both JSON texts can match. The id is random, but
        // it is only compared with its own copy.
        var when = new DateTime(2026, 3, 4, 5, 6, 7);
        var p = new Profile { name = "Player", gold = 1234.5f, gamesPlayed = 7, hideAds = true, id = Guid.NewGuid().ToString(), level = 3, experience = 456, lastGameMode = 1 };
        p.settings = new GameSettings { difficulty = 1, musicVolume = 0.4f, soundVolume = 0.8f, graphicQuality = 2, invertYAxis = true, rememberGameMode = true };
        p.upgrades.life = 3; p.upgrades.delivery = 2;
        p.consumables.potion = 4;
        p.runScores.Add(new RunScore { settings = p.settings, statistics = new Statistics { totalScore = 99 }, timeStamp = when });
        p.statisticsBest.totalScore = 5000; p.statisticsTotals.enemiesKilled = 321; p.statisticsTotals.timeStamp = when;
        p.statsBest[0] = new Statistics { totalDistance = 12 }; p.statsTotals[1] = new Statistics { gamesPlayed = 2 };
        p.specialAttacks["Special-PuckStorm"] = new SpecialAttack { name = "Puck Storm", level = 2, modifierCooldown = 0.5f, iconNumber = 40 };
        p.equippedSpecialAttacks[0] = "Special-PuckStorm";
        p.equipment["Equipment-BasicPuck"] = new Equipment { name = "Puck", equipmentSlot = 3, imageNumber = 1, modifierPrimaryVariable = "masterStickDamage", modifierPrimary = 0.1f };
        p.equippedEquipment[3] = "Equipment-BasicPuck";
        var ring = new Ring { id = 4, itemLevel = 2, level = 1, maxLevel = 5, modifierPrimaryVariable = "masterLuckPercentage", modifierPrimary = 0.01f, nameGem = "Ruby" };
        var pet = new Pet { id = 9, itemLevel = 1, level = 1, maxLevel = 3, nameName = "Rex", nameType = "Rat", modifierSpecialType = "specialMedic" };
        // The same ring and pet objects sit in two dictionaries each, and the run score shares the
        // profile's settings. The comparison is by value, so it does not check whether they come
        // back as shared objects.
        p.rings[4] = ring; p.equippedRings[4] = ring; p.pets[9] = pet; p.equippedPets[9] = pet;
        // Goals are keyed by int, including the negative key -10000 that the weekly goal uses.
        // currentGoals and completedGoals nest a second dictionary per game type, so both nesting
        // and negative keys are exercised.
        p.activeGoals[0] = NewGoal(1, 10); p.activeSpecialGoals[-10000] = NewGoal(2, 100);
        p.currentGoals[0] = new SortedDictionary<int, Goal> { { 0, NewGoal(3, 5) } };
        p.completedGoals[0] = new Dictionary<int, string> { { 3, "Goal 3" } };
        p.achievements[1] = "Newbie"; p.goals[2] = "Goal 2";
        p.activeMessages.Add(new ActiveMessage { id = 1, title = "Hi", addGold = 10, serverId = "m1", maxExecutions = 2, active = true, expirationDate = when });
        p.events.Add(new Event { id = 2, eventId = "e1", title = "Double gold", modifierPrimaryVariable = "masterGoldModifier", modifierPrimary = 1, startDate = when, expirationDate = when.AddDays(2), active = true });
        p.gameExceptions.Add(new GameException { message = "boom", stackTrace = "at X", timeStamp = when });

        var back = RoundTrip(p);

        // Both objects go through the same options. A member the serializer does not carry would
        // show as a default value in the second string only.
        Assert.Equal(JsonSerializer.Serialize(p, everyField), JsonSerializer.Serialize(back, everyField));
    }

    [Fact]
    public void StoreTextsAndPricesOfRingsPetsAndEvents()
    {
        var ring = new Ring { itemLevel = 2, level = 1, maxLevel = 4, namePrefix = "Lucky", nameMetal = "Gold", nameType = "Ring", modifierPrimaryVariable = "masterLuckPercentage", modifierPrimary = 0.0025f, modifierSecondaryVariable = "noSuchVariable", modifierSecondary = 1 };
        // The expected title keeps a trailing space after the type name.
        Assert.Equal("Lucky Gold Ring ", ring.GetTitle());
        Assert.Equal(500, ring.GetCost());
        // A luck modifier of 0.0025 is printed as a percentage with two decimals: +0.25%.
        Assert.Contains("Luck Modifier : <color=#77FF77>+0.25%</color>", ring.GetDescription());
        // An unknown variable still writes its line, with an empty label and an empty coloured
        // value. GetValueFormat also returns an empty string for it.
        Assert.Contains(" : <color=#77FF77></color>", ring.GetDescription());
        // The sell value of 250 here is half of the 500 that GetCost returns for this ring.
        Assert.Contains("Sell Value: <color=#FCBF26>250</color>", ring.GetDescription());
        Assert.Equal("", Ring.GetValueFormat("noSuchVariable", 1));

        var pet = new Pet { itemLevel = 3, level = 1, maxLevel = 3, nameName = "Rex", nameType = "Rat", modifierSpecialType = "specialGambler", modifierPrimaryVariable = "masterGoldModifier", modifierPrimary = 0.05f };
        Assert.Equal("Rex the Rat ", pet.GetTitle());
        Assert.Equal(1196, pet.GetCost());
        Assert.StartsWith("<color=#FF8888>Gambler </color>", pet.GetDescription());
        // A custom name replaces the whole built title, with no trailing space.
        pet.nameCustom = "Fluffy";
        Assert.Equal("Fluffy", pet.GetTitle());

        var ev = new Event { title = "Gold Rush", modifierPrimaryVariable = "masterGoldModifier", modifierPrimary = 1, modifierTertiaryVariable = "masterComboTimer", modifierTertiary = 2 };
        Assert.Equal("Gold Rush", ev.GetTitle());
        // Events print the gold modifier with one decimal (1 shows as +100.0%), and a combo timer
        // of 2 shows as +0.2 Seconds.
        Assert.Contains("Enemy Gold Modifier : <color=#77FF77>+100.0%</color>", ev.GetDescription());
        Assert.Contains("Time Before Combo Ends : <color=#77FF77>+0.2 Seconds</color>", ev.GetDescription());
    }

    [Fact]
    public void GoalCompletesOnceWhenAllTargetsAreMet()
    {
        var goal = NewGoal(1, 10);
        goal.counterSecondaryGoal = 2;
        int fired = 0;
        goal.GoalComplete = g => fired++;
        goal.PrimaryUpdated(6);
        // The primary counter reaches its target of 10 here, but the secondary counter is still 0,
        // so nothing fires yet.
        goal.PrimarySet(10);
        Assert.Equal(0, fired);
        goal.SecondaryUpdated(2);
        Assert.Equal(1, fired);
        // After completion, further updates neither fire again nor move the counters: primary
        // stays at 10 and tertiary at 0.
        goal.PrimaryUpdated(5);
        goal.TertiarySet(3);
        Assert.Equal(1, fired);
        Assert.Equal(10, goal.counterPrimary);
        Assert.Equal(0, goal.counterTertiary);
    }

    [Fact]
    public void WireRules_RepeatedFieldEmptyMessageAndNullStrings()
    {
        // A field repeated in the stream: the last value wins; a repeated list entry is appended.
        var stream = new MemoryStream();
        // Both messages are read as one object. Level is written as 1, then 3, and ends as 3;
        // nameGem is written only by the first and survives.
        model.Serialize(stream, new Ring { level = 1, nameGem = "Ruby" });
        model.Serialize(stream, new Ring { level = 3 });
        stream.Position = 0;
        var ring = (Ring)model.Deserialize(stream, null, typeof(Ring));
        Assert.Equal(3, ring.level);
        Assert.Equal("Ruby", ring.nameGem);

        // An empty message still gives an instance, with a constructed profile's collections.
        var empty = (Profile)model.Deserialize(new MemoryStream(), null, typeof(Profile));
        // A zero-length stream still gives a Profile. Its collections are there and empty, while
        // settings is null.
        Assert.NotNull(empty);
        Assert.Empty(empty.rings);
        Assert.Null(empty.settings);

        // Null strings stay null, empty strings stay empty.
        var back = RoundTrip(new ActiveMessage { title = null, message = "", serverId = "s" });
        Assert.Null(back.title);
        Assert.Equal("s", back.serverId);
        // For the empty message the assertion accepts either null or an empty string.
        Assert.True(string.IsNullOrEmpty(back.message));
    }
}
