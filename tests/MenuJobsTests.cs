/*
 * Drives the title, store, level, game-over and statistics scenes through Player commands (press,
 * frames, key) as a user would, then checks TitleScreenController's controls, the shared GameCore
 * profile and the Engine's records of loaded scenes, reported scores and exceptions. Tests that
 * need persistence start on a fresh folder from Run.NewFolder, act, then call Run.Start on the
 * same folder and read the profile reloaded from it. Shop and Row build the press strings for
 * store rows, and Console captures what the player writes to standard output while commands run.
 * The last three tests check the rules the jobs rest on: prices, offering order, level gates and
 * slot limits.
 */
using System;
using System.IO;
using System.Linq;
using Heyzap;
using SuperPuckJamData;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu jobs (issue 6), each driven from the player as a user would, then a few rules they rest on.
public class MenuJobsTests
{
    /// <summary>
    /// Every job first presses MainMenu from the title screen, then waits two frames for the new
    /// scene before pressing anything in it.
    /// </summary>
    const string Menu = "press TitleScreenController.MainMenu";

    /// <summary>
    /// Callers fetch the controller again after a scene change or a restart rather than keeping an
    /// old one.
    /// </summary>
    static TitleScreenController Title(Player p) => p.Get<TitleScreenController>();

    // The store row with that code, named as press names it.
    static string Row(Player p, string code) => "StoreItem[" + Title(p).storeItems.FindIndex(r => r.code == code) + "]";

    /// <summary>
    /// Starts on the given data folder (null where nothing is reloaded) and sets gold before any
    /// menu opens, so the stores open with that balance, then walks MainMenu, UpgradeStore and the
    /// named store loader.
    /// </summary>
    static Player Shop(string data, float gold, string store)
    {
        Player p = Run.Start(data);
        GameCore.core.profile.gold = gold;
        p.Do(Menu, "frames 2", "press TitleScreenController.UpgradeStore", "frames 2", "press TitleScreenController." + store);
        return p;
    }

    // What the player printed on the console (links, ads, social screens) while the commands ran.
    static string Console(Player p, params string[] commands)
    {
        TextWriter was = System.Console.Out;
        var console = new StringWriter();
        System.Console.SetOut(console);
        try { p.Do(commands); }
        finally { System.Console.SetOut(was); }
        return console.ToString();
    }

    [Fact]
    public void J01_EveryMenuScreenLoadsAndStarts()
    {
        Player p = Run.Start();
        string[] banner = { "MainMenu", "Help", "HowToPlay", "Credits", "Leaderboards" };
        // Each pair is a button and the scene it must load, and CoinStoreBack returns to MainMenu.
        // After each press the controller must be the static title, analytics must list the scene
        // first, gold reads 0, and the banner ad shows only on the five scenes in banner.
        foreach (var (button, scene) in new[] { ("MainMenu", "MainMenu"), ("CoinStore", "CoinShop"), ("CoinStoreBack", "MainMenu"),
            ("UpgradeStore", "UpgradeShop"), ("Help", "Help"), ("Statistics", "Statistics"), ("HowToPlay", "HowToPlay"),
            ("Credits", "Credits"), ("Feedback", "Feedback"), ("Leaderboards", "Leaderboards") })
        {
            Assert.Contains("[scene] " + scene, p.Do("press TitleScreenController." + button, "frames 2"));
            TitleScreenController t = Title(p);
            Assert.Same(t, TitleScreenController.title);
            Assert.Equal(scene, t.googleAnalytics.screens[0]);
            Assert.Equal("0", t.textGold.text);
            Assert.Equal(banner.Contains(scene), HZBannerAd.shown);
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void J02_StartsAGameInTheChosenModeAndRemembersIt()
    {
        // The same folder is reused below, so the second Run.Start reads what the first saved.
        string data = Run.NewFolder();
        Player p = Run.Start(data);
        p.Do(Menu, "frames 2", "press TitleScreenController.StartGame");
        Assert.True(Title(p).ModeCanvas.gameObject.activeSelf);
        // The mode canvas is closed and reopened, RememberGameModeMain is ticked, and StartGame 1
        // picks mode 1, which the assertions show is Casual.
        p.Do("press TitleScreenController.HideModeCanvas", "press TitleScreenController.StartGame", "press Toggle[RememberGameModeMain]",
            "press TitleScreenController.StartGame 1", "frames 90");
        Assert.Equal("Game", Engine.loadedScene);
        Assert.Equal(GameType.Casual, GameCore.core.gameType);

        // After the restart the remembered mode stands, so StartGame alone loads the Game scene in
        // Casual and records it as lastGameType.
        p = Run.Start(data);
        Assert.Equal(GameType.Casual, GameCore.core.gameType);
        p.Do(Menu, "frames 2", "press TitleScreenController.StartGame", "frames 90");
        Assert.Equal(("Game", GameType.Casual), (Engine.loadedScene, GameCore.core.lastGameType));
    }

    [Fact]
    public void J03_SettingsAreSavedAndComeBackAfterARestart()
    {
        string data = Run.NewFolder();
        Player p = Run.Start(data);
        p.Do(Menu, "frames 2", "press TitleScreenController.ToggleSettingsCanvas");
        TitleScreenController t = Title(p);
        Assert.True(t.SettingsCanvas.gameObject.activeSelf);
        // A new profile starts with music 0.75, effects 1, and the tutorial and camera shake on.
        Assert.Equal((0.75f, 1f, true, true), (t.MusicVolume.value, t.EffectsVolume.value, t.ShowTutorial.isOn, t.CameraShake.isOn));
        // Each toggle is pressed once, and SaveSettings closes the canvas and applies the music
        // volume to the static audio source.
        p.Do("press Slider[MusicVolume] 0.3", "press Slider[EffectsVolume] 0.6", "press Toggle[InvertAxis]", "press Toggle[ShowTutorial]",
            "press Toggle[HideQuitConfirm]", "press Toggle[CameraShake]", "press Toggle[RememberGameMode]", "press TitleScreenController.SaveSettings");
        Assert.False(t.SettingsCanvas.gameObject.activeSelf);
        Assert.Equal(0.3f, TitleScreenController.audioStatic.volume);

        p = Run.Start(data);
        p.Do(Menu, "frames 2", "press TitleScreenController.ToggleSettingsCanvas");
        t = Title(p);
        // After the reload ShowTutorial and CameraShake read off, the opposite of the defaults
        // checked above, while InvertAxis, HideQuitConfirm and RememberGameMode read on.
        Assert.Equal((0.3f, 0.6f, true, false, true, false, true),
            (t.MusicVolume.value, t.EffectsVolume.value, t.InvertAxis.isOn, t.ShowTutorial.isOn, t.HideQuitConfirm.isOn, t.CameraShake.isOn, t.RememberGameMode.isOn));
        // The slider is moved to 1 but the canvas is left with HideSettingsCanvas rather than
        // SaveSettings, so the saved 0.3 stays; ShowTutorial off is stored as hideTutorial true.
        p.Do("press Slider[MusicVolume] 1", "press TitleScreenController.HideSettingsCanvas");
        Assert.Equal((0.3f, true), (GameCore.core.profile.settings.musicVolume, GameCore.core.profile.hideTutorial));
    }

    [Fact]
    public void J04_TheVersionLabelSwapsToTheProfileId()
    {
        Player p = Run.Start();
        p.Do(Menu, "frames 2", "press TitleScreenController.SwapVersion");
        // Substring(25) keeps the id from index 25 to its end, and the swap also logs the full id
        // as the profile's last game exception; a second press restores the version text.
        Assert.Equal(GameCore.core.profile.id.Substring(25), Title(p).Version.text);
        Assert.Equal("Profile ID Checked: " + GameCore.core.profile.id, GameCore.core.profile.gameExceptions.Last().message);
        p.Do("press TitleScreenController.SwapVersion");
        Assert.Equal("v" + Application.version, Title(p).Version.text);
    }

    [Fact]
    public void J05_TheUpgradeStoreListsEachCategoryAndOpensOneRowAtATime()
    {
        // With no folder and no gold, LoadUpgradeStore opens the item canvas with the type panel
        // hidden.
        Player p = Shop(null, 0, "LoadUpgradeStore");
        TitleScreenController t = Title(p);
        Assert.False(t.storeTypePanel.activeSelf);
        Assert.True(t.itemCanvas.activeSelf);
        Assert.Equal(("Upgrades & Abilities", 33), (t.statScore.text, t.storeItems.Count));
        // ToggleStoreType cycles Special Attacks, Equipment & Pets, then Upgrades & Abilities,
        // ending where it began. Each time the row list and the StoreItem objects in the scene
        // must match in count, so rows of the previous category don't linger.
        foreach (var (heading, rows) in new[] { ("Special Attacks", 16), ("Equipment & Pets", 34), ("Upgrades & Abilities", 33) })
        {
            p.Do("press TitleScreenController.ToggleStoreType");
            Assert.Equal((heading, rows, rows), (t.statScore.text, t.storeItems.Count, Engine.objects.Count(g => g.GetComponents<StoreItem>().Length > 0)));
            Assert.All(t.storeItems.Where(r => r.code == null), row => Assert.False(row.buttonBuy.gameObject.activeSelf || row.buttonUpgrade.gameObject.activeSelf)); // headings
        }
        p.Do("press TitleScreenController.LoadConsumableStore");
        Assert.Equal(("Consumables", 0), (t.statScore.text, t.storeItems.Count));
        // Clicking row 0 and then row 3 leaves only row 3 expanded.
        p.Do("press TitleScreenController.LoadUpgradeStore", "press StoreItem[0].Click", "press StoreItem[3].Click");
        Assert.Equal(new[] { 3 }, t.storeItems.Select((r, i) => r.isExpanded ? i : -1).Where(i => i >= 0));
    }

    [Fact]
    public void J06_BuysAnUpgradeASpecialAttackAndEquipmentThenRunsShort()
    {
        string data = Run.NewFolder();
        // 11500 gold: the three purchases total 11000 according to the reloaded goldSpent, leaving
        // the 500 the label shows.
        Player p = Shop(data, 11500, "LoadUpgradeStore");
        p.Do("press " + Row(p, "Counter1") + ".Buy");
        Assert.Equal(("CONFIRM PURCHASE", "BUY FOR 500"), (Title(p).confirmTitleText.text, Title(p).confirmCostText.text));
        // The first row of the special attack store is the one saved as PuckStorm.
        p.Do("press Button[confirmButton]", "press TitleScreenController.LoadSpecialAttackStore", "press StoreItem[0].Buy", "press Button[confirmButton]",
            "press TitleScreenController.LoadEquipmentStore");
        p.Do("press " + Row(p, "Equipment-CapBrown") + ".Buy", "press Button[confirmButton]");
        Assert.Equal("500", Title(p).textGold.text);
        // WarmHat costs more than the 500 left, so the dialog becomes the not-enough-coins prompt,
        // and its confirm button opens the CoinShop instead of buying.
        p.Do("press " + Row(p, "Equipment-WarmHat") + ".Buy");
        Assert.Equal(("NOT ENOUGH COINS", "GET MORE COINS PLEASE!"), (Title(p).confirmTitleText.text, Title(p).confirmCostText.text));
        p.Do("press Button[confirmButton]", "frames 2");
        Assert.Equal("CoinShop", Engine.loadedScene);

        Run.Start(data);
        Profile saved = GameCore.core.profile;
        // upgradesPurchased counts all three purchases, and Counter1 shows as autoHit 1.
        Assert.Equal((500f, 1f, 3f, 11000f), (saved.gold, saved.upgrades.autoHit, saved.statisticsTotals.upgradesPurchased, saved.statisticsTotals.goldSpent));
        Assert.True(saved.specialAttacks.ContainsKey("PuckStorm") && saved.equipment.ContainsKey("Equipment-CapBrown"));
        Assert.False(saved.equipment.ContainsKey("Equipment-WarmHat"));
    }

    [Fact]
    public void J07_EquipsAndUnequipsEquipmentRingsAndPetsWithinTheLimits()
    {
        string data = Run.NewFolder();
        Run.Start(data);
        // Three rings and two pets are generated and saved before the store opens, so they appear
        // as the rows Ring-1 to Ring-3 and Pet-1 to Pet-2.
        for (int i = 0; i < 3; i++) GameCore.core.GenerateNewRing(5);
        for (int i = 0; i < 2; i++) GameCore.core.GenerateNewPet(5);
        GameCore.core.SaveProfile();
        Player p = Shop(data, 10000, "LoadEquipmentStore");
        p.Do("press " + Row(p, "Equipment-CapBrown") + ".Buy", "press Button[confirmButton]", "press " + Row(p, "Equipment-CapBrown") + ".Equip");
        Profile profile = GameCore.core.profile;
        Assert.Equal("Equipment-CapBrown", profile.equippedEquipment[(int)EquipmentSlot.Head]);
        // Ring-3 is refused because only two rings fit, so keys 1 and 2 stay equipped and the
        // error canvas explains.
        p.Do("press " + Row(p, "Equipment-CapBrown") + ".Unequip", "press " + Row(p, "Ring-1") + ".Equip",
            "press " + Row(p, "Ring-2") + ".Equip", "press " + Row(p, "Ring-3") + ".Equip");
        Assert.False(profile.equippedEquipment.ContainsKey((int)EquipmentSlot.Head));
        Assert.Equal(new[] { 1, 2 }, profile.equippedRings.Keys);
        Assert.True(Title(p).ErrorCanvas.gameObject.activeSelf);
        Assert.Equal("Cannot equip more then 2 rings at once.", Title(p).ErrorCanvas.transform.Find("ItemTitle").GetComponent<Text>().text);
        // The pet limit is one, so Pet-2 is refused while Pet-1 is equipped.
        p.Do("press TitleScreenController.CannotEquipItemHide", "press " + Row(p, "Pet-1") + ".Equip", "press " + Row(p, "Pet-2") + ".Equip");
        Assert.Equal("Cannot equip more than 1 pet at once.", Title(p).ErrorCanvas.transform.Find("ItemTitle").GetComponent<Text>().text);
        // Unequipping Pet-1 first lets Pet-2 fit, and unequipping Ring-1 leaves ring 2. The reload
        // shows these changes were saved without any save press.
        p.Do("press TitleScreenController.CannotEquipItemHide", "press " + Row(p, "Pet-1") + ".Unequip", "press " + Row(p, "Pet-2") + ".Equip",
            "press " + Row(p, "Ring-1") + ".Unequip");

        Run.Start(data);
        Assert.Equal(new[] { 2 }, GameCore.core.profile.equippedRings.Keys);
        Assert.Equal(new[] { 2 }, GameCore.core.profile.equippedPets.Keys);
    }

    [Fact]
    public void J08_SellsUpgradesAndRenamesARingAndAPet()
    {
        string data = Run.NewFolder();
        Run.Start(data);
        Ring ring = GameCore.core.GenerateNewRing(5), sold = GameCore.core.GenerateNewRing(5);
        Pet pet = GameCore.core.GenerateNewPet(5);
        // A sale event active from a day ago until tomorrow sets masterStoreDiscount to -0.3, so
        // store prices are scaled by 0.7.
        GameCore.core.profile.events.Add(new SuperPuckJamData.Event { eventId = "sale", active = true, modifierPrimary = -.3f, modifierPrimaryVariable = "masterStoreDiscount",
            startDate = DateTime.Now.AddDays(-1), expirationDate = DateTime.Now.AddDays(1) });
        GameCore.core.SaveProfile();
        float gold = 20000, discount = 1f + -.3f;
        Player p = Shop(data, gold, "LoadEquipmentStore");
        // Expected amounts with the 0.7 factor: a sale pays half the discounted cost, rounded, and
        // an upgrade costs that rounded half doubled. For a cost of 1001, 1001 × 0.7 = 700.7 and
        // half is 350.35, so a sale pays 350 and an upgrade costs 700.
        float sale = Mathf.Round(sold.GetCost() * discount / 2), ringUp = Mathf.Round(ring.GetCost() * discount / 2) * 2, petUp = Mathf.Round(pet.GetCost() * discount / 2) * 2;
        p.Do("press " + Row(p, "Ring-2") + ".Sell", "press Button[confirmButton]", "press " + Row(p, "Ring-1") + ".Upgrade", "press Button[confirmButton]",
            "press " + Row(p, "Pet-1") + ".Upgrade", "press Button[confirmButton]");
        Assert.Equal(GameCore.core.profile.rings[1].GetCost() * discount, Title(p).storeItems.Single(r => r.code == "Ring-1").cost); // the next upgrade's quote
        // Rename types into the renameText field before confirming, and Escape then makes the
        // engine request a quit.
        p.Do("press " + Row(p, "Ring-1") + ".Rename", "press InputField[renameText] Bob", "press Button[renameButton]",
            "press " + Row(p, "Pet-1") + ".Rename", "press InputField[renameText] Rex", "press Button[renameButton]", "key Escape", "frames 1");
        Assert.True(Engine.quitRequested);

        Run.Start(data);
        Profile saved = GameCore.core.profile;
        // Reloaded gold is 20000 + sale − ringUp − petUp, and the sold ring 2 is gone, leaving
        // only ring 1.
        Assert.Equal(gold + sale - ringUp - petUp, saved.gold);
        Assert.Equal(new[] { 1 }, saved.rings.Keys);
        Assert.Equal((2f, 2f), (saved.rings[1].level, saved.pets[1].level));
        Assert.Equal(("Bob", "Rex"), (saved.rings[1].nameCustom, saved.pets[1].nameCustom));
        // equipmentUpgrades counts both the ring and the pet upgrade.
        Assert.Equal((1f, sale, 2f), (saved.statisticsTotals.equipmentSold, saved.statisticsTotals.goldFromSales, saved.statisticsTotals.equipmentUpgrades));
    }

    [Fact]
    public void J09_TheLevelScreenRaisesTheBarAndPaysEachRewardOnce()
    {
        Player p = Run.Start();
        // Level 3 with 200 experience: Back starts disabled, and after 900 frames the perceived
        // level and experience have caught up and the rewards are paid, 500 gold and one pet named
        // Ketchup.
        GameCore.core.profile.experience = 200f;
        GameCore.core.profile.level = 3f;
        p.Do(Menu, "frames 2", "press TitleScreenController.LevelScene", "frames 2");
        Assert.Equal("Level", Engine.loadedScene);
        Assert.Equal(27, Title(p).storeItems.Count);
        Assert.False(GameObject.Find("Back").GetComponent<Button>().interactable);
        p.Do("frames 900");
        Profile profile = GameCore.core.profile;
        Assert.Equal((3f, 200f, 500f), (profile.perceivedLevel, profile.perceivedExperience, profile.gold));
        Assert.Equal("Ketchup", profile.pets.Values.Single().nameCustom);
        Assert.Equal("3", p.Get<LevelBar>().level.text);
        // Leaving and opening the Level scene again pays nothing more, so gold stays 500 and the
        // pet count 1.
        p.Do("press Button[Back]", "frames 2", "press TitleScreenController.LevelScene", "frames 2");
        Assert.Equal(("MainMenu", 500f, 1), (Engine.loadedScene, profile.gold, profile.pets.Count));
    }

    [Fact]
    public void J10_TheGameOverScreenMergesTheRunPerModeAndReportsIt()
    {
        string data = Run.NewFolder();
        Player p = Run.Start(data);
        Statistics run = GameCore.core.statistics;
        (run.gamesPlayed, run.totalScore, run.goldCollected, run.totalDistance, run.maximumCombo) = (1, 5000, 300, 201.09999f, 12);
        GameCore.core.lastGameType = GameCore.core.gameType = GameType.Classic;
        Application.LoadLevel("GameOver");
        p.Do("frames 120");
        TitleScreenController t = Title(p);
        // Distance 201.09999 shows as 201.1, and the Distance board receives 2011, ten times the
        // shown value.
        Assert.Equal(("5000", "300", "201.1"), (t.statScore.text, t.statCoin.text, t.statDistance.text));
        // This is the first run on a new profile, so score, coins and distance are all bests.
        Assert.True(t.bestLabels[0].enabled && t.bestLabels[1].enabled && t.bestLabels[2].enabled);
        Assert.Equal("Classic", t.statisticItems[0].value);
        Assert.Equal((5000L, 2011L), (Engine.reportedScores["Score"], Engine.reportedScores["Distance"]));
        // With maximumCombo set to 12, Combo10 is reported alongside Newbie.
        Assert.True(Engine.reportedAchievements.ContainsKey("Newbie") && Engine.reportedAchievements.ContainsKey("Combo10"));

        p = Run.Start(data);
        // A Casual run of 100 replaces the statistics. It is below Classic's 5000 yet still its
        // own mode's best, and it goes to the ScoreCasual board.
        GameCore.core.statistics = new Statistics { gamesPlayed = 1, totalScore = 100 };
        GameCore.core.lastGameType = GameCore.core.gameType = GameType.Casual;
        Application.LoadLevel("GameOver");
        p.Do("frames 60");
        Assert.True(Title(p).bestLabels[0].enabled); // the best of its mode
        Assert.Equal(100L, Engine.reportedScores["ScoreCasual"]);

        Run.Start(data);
        Profile saved = GameCore.core.profile;
        // Index 0 holds Classic and index 1 Casual, while statisticsTotals merges both, 5000 + 100
        // = 5100 over 2 games; the all-mode best combo keeps Classic's 12.
        Assert.Equal((5000f, 100f, 5100f, 2f), (saved.statsTotals[0].totalScore, saved.statsTotals[1].totalScore, saved.statisticsTotals.totalScore, saved.statisticsTotals.gamesPlayed));
        Assert.Equal((5000f, 100f, 12f), (saved.statsBest[0].totalScore, saved.statsBest[1].totalScore, saved.statisticsBest.maximumCombo));
    }

    [Fact]
    public void J11_TheStatisticsScreenCyclesItsSixViews()
    {
        Player p = Run.Start();
        Profile profile = GameCore.core.profile;
        profile.statisticsTotals.upgradesPurchased = 7;
        // The six views in the order the screen cycles them, each given its own score so a heading
        // can be matched to its data.
        Statistics[] views = { profile.statsBest[0], profile.statsTotals[0], profile.statsBest[1], profile.statsTotals[1], profile.statisticsBest, profile.statisticsTotals };
        for (int view = 0; view < views.Length; view++)
            views[view].totalScore = view + 1; // each view its own score
        p.Do(Menu, "frames 2", "press TitleScreenController.Statistics", "frames 2");
        TitleScreenController t = Title(p);
        // Seven headings, because the seventh press wraps back to the first; view % 6 then picks
        // score 1 again.
        string[] headings = { "Bests (Classic)", "Totals (Classic)", "Bests (Casual)", "Totals (Casual)", "Bests (All)", "Totals (All)", "Bests (Classic)" };
        for (int view = 0; view < headings.Length; view++)
        {
            if (view > 0) p.Do("press TitleScreenController.LoadStatistics");
            Assert.Equal(headings[view], t.statScore.text);
            Assert.Equal((view % views.Length + 1).ToString(), t.statisticItems.Single(i => i.title == "Score").value);
            // The rows in the scene equal the item list, so switching views leaves no old rows
            // behind.
            Assert.Equal(t.statisticItems.Count, Engine.objects.Count(g => g.GetComponents<StatisticsItem>().Length > 0));
        }
        // Five more presses from Bests (Classic) land on Totals (All), the sixth view, whose coin
        // label names the view that comes next.
        p.Do("press TitleScreenController.LoadStatistics", "press TitleScreenController.LoadStatistics", "press TitleScreenController.LoadStatistics",
            "press TitleScreenController.LoadStatistics", "press TitleScreenController.LoadStatistics");
        Assert.Equal(("Totals (All)", "Switch to Bests (Classic)"), (t.statScore.text, t.statCoin.text));
        // The upgradesPurchased of 7 set before opening shows in the totals row.
        Assert.Equal("7", t.statisticItems.Single(i => i.title == "Upgrades Purchased").value);
    }

    [Fact]
    public void J12_TheCashStoreSellsNothingUnpaidAndGrantsOneAllowedPurchaseOnce()
    {
        string data = Run.NewFolder();
        Player p = Run.Start(data);
        p.Do(Menu, "frames 2", "press TitleScreenController.CoinStore", "frames 30");
        Assert.False(Title(p).socialAuthenticateButton.gameObject.activeSelf);
        // Every pack, the donation included, reports failed: unpaid on the console and grants
        // nothing.
        foreach (string pack in new[] { "VerySmallCoins", "SmallCoins", "MediumCoins", "LargeCoins", "VeryLargeCoins", "Donate" })
            Assert.Contains("failed: unpaid", Console(p, "press TitleScreenController.Purchase" + pack));
        Assert.Equal((0f, false), (GameCore.core.profile.gold, GameCore.core.profile.hideAds));
        // AllowNextPurchase lets one purchase through, so the second MediumCoins press adds
        // nothing and gold is 200000 once; the reload shows hideAds set as well.
        OnePF.OpenIAB.AllowNextPurchase();
        p.Do("press TitleScreenController.PurchaseMediumCoins", "press TitleScreenController.PurchaseMediumCoins");
        Assert.Equal("200000", Title(p).textGold.text);

        Run.Start(data);
        Assert.Equal((200000f, true), (GameCore.core.profile.gold, GameCore.core.profile.hideAds));
    }

    [Fact]
    public void J13_ARewardAdPaysItsGoldAndHideAdsStopsTheAds()
    {
        Player p = Run.Start();
        p.Do(Menu, "frames 2", "press TitleScreenController.CoinStore", "frames 2", "press TitleScreenController.ShowRewardAd", "press TitleScreenController.ShowRewardAd");
        Assert.Equal((2000f, "2000"), (GameCore.core.profile.gold, Title(p).textGold.text));
        HZIncentivizedAd.SetDisplayListener(null);
        HZIncentivizedAd.Show(); // the ad network's last ad goes, and nothing fetches another
        // With no ad left, ShowRewardAd opens the error canvas and gold stays 2000, and
        // CannotEquipItemHide is the handler that closes that canvas here too.
        p.Do("press TitleScreenController.ShowRewardAd");
        Assert.True(Title(p).ErrorCanvas.gameObject.activeSelf);
        Assert.Equal(2000f, GameCore.core.profile.gold);
        p.Do("press TitleScreenController.CannotEquipItemHide");
        Assert.False(Title(p).ErrorCanvas.gameObject.activeSelf);

        // With hideAds set, the reward-ad button is disabled once the coin store is reopened, and
        // ten game-over screens show no ads.
        GameCore.core.profile.hideAds = true;
        p.Do("press TitleScreenController.CoinStoreBack", "frames 2", "press TitleScreenController.CoinStore", "frames 2");
        Assert.False(Title(p).showRewardAd.interactable);
        for (int i = 0; i < 10; i++)
        {
            Application.LoadLevel("GameOver");
            p.Do("frames 2");
            Assert.Equal(0, GameCore.core.adsShown);
        }
    }

    [Fact]
    public void J14_LeaderboardsAchievementsAndTheSignInStateAreShown()
    {
        Player p = Run.Start();
        p.Do(Menu, "frames 2", "press TitleScreenController.Leaderboards", "frames 2");
        TitleScreenController t = Title(p);
        Assert.True(t.leaderboardButton.interactable && t.achievementButton.interactable);
        Assert.False(t.socialAuthenticateButton.gameObject.activeSelf);
        string shown = Console(p, "press TitleScreenController.ShowLeaderboard", "press TitleScreenController.ShowAchievements");
        Assert.Contains("[Social] Leaderboards", shown);
        Assert.Contains("[Social] Achievements", shown);
        // Each button logs one analytics event, in the order pressed.
        Assert.Equal(new[] { "Function|Use|ShowLeaderboard|0", "Function|Use|ShowAchievements|0" }, t.googleAnalytics.events);

        // Dropping social authentication disables both buttons and shows the sign-in button within
        // 40 frames, and SocialAuthenticate with False restores them.
        GameCore.core.SocialAuthentication = false;
        p.Do("frames 40");
        Assert.False(t.leaderboardButton.interactable || t.achievementButton.interactable);
        Assert.True(t.socialAuthenticateButton.gameObject.activeSelf);
        p.Do("press GameCore.SocialAuthenticate False", "frames 40");
        Assert.True(t.leaderboardButton.interactable && !t.socialAuthenticateButton.gameObject.activeSelf);
    }

    [Fact]
    public void J15_EventsHelpLinksTipHiddenTapsQuitAndTheGoldCounter()
    {
        string data = Run.NewFolder();
        Player p = Run.Start(data);
        GameCore.core.profile.events.Add(new SuperPuckJamData.Event { eventId = "e7", name = "Gold Rush", active = true, expirationDate = DateTime.Now.AddDays(1) });
        GameCore.core.profile.gold = 1000;
        p.Do(Menu, "frames 2", "press TitleScreenController.ToggleEvents");
        TitleScreenController t = Title(p);
        // The events view lists one line per event: id, name and active flag.
        Assert.Equal("e7 | Gold Rush | True", t.events.text.Trim());
        Assert.True(t.eventsView.activeSelf && t.tooltip.activeSelf);
        p.Do("press TitleScreenController.ToggleEvents", "press TitleScreenController.DismissTooltip");
        Assert.False(t.eventsView.activeSelf || t.tooltip.activeSelf);
        // AdjustCoins updates the gold label at once, without waiting for a frame.
        GameCore.core.AdjustCoins(250);
        Assert.Equal("1250", t.textGold.text);

        string links = Console(p, "press TitleScreenController.ShowWebSite", "press TitleScreenController.ShowCredits");
        Assert.Contains("[OpenURL] http://studio.example/", links);
        Assert.Contains("[OpenURL] https://blog.studio.example/2015/04/22/credits/", links);

        string id = GameCore.core.profile.id;
        // Eleven taps on ResetProfile change nothing, and the twelfth resets gold, events and the
        // label; the reload shows a new profile id.
        for (int tap = 0; tap < 11; tap++) p.Do("press TitleScreenController.ResetProfile");
        Assert.Equal(id, GameCore.core.profile.id);
        p.Do("press TitleScreenController.ResetProfile");
        Assert.Equal((0f, 0, "0"), (GameCore.core.profile.gold, GameCore.core.profile.events.Count, t.textGold.text));
        // Six taps on EnableDebug set the DebugMode player pref, which outlasts the reset and the
        // restart.
        for (int tap = 0; tap < 6; tap++) p.Do("press TitleScreenController.EnableDebug");
        Assert.Equal(1, PlayerPrefs.GetInt("DebugMode"));

        // Help has four pages, so three NextPage presses reach the last, where Next is disabled.
        p.Do("press TitleScreenController.Help", "frames 2", "press TitleScreenController.NextPage", "press TitleScreenController.NextPage", "press TitleScreenController.NextPage");
        t = Title(p);
        Assert.Equal(("Page 4 of 4", false, true), (t.pageLabel.text, t.nextPage.interactable, t.helpPages[3].activeSelf));
        p.Do("press TitleScreenController.PreviousPage");
        Assert.Equal(("Page 3 of 4", true), (t.pageLabel.text, t.nextPage.interactable));
        // Execute returns false for Escape on the Help screen.
        Assert.False(p.Execute("key Escape"));

        Run.Start(data);
        Assert.NotEqual(id, GameCore.core.profile.id);
        Assert.Equal(1, PlayerPrefs.GetInt("DebugMode"));
    }

    [Fact]
    public void Rules_TooLittleGoldBuysNothing()
    {
        string data = Run.NewFolder();
        Run.Start(data);
        Ring ring = GameCore.core.GenerateNewRing(5);
        GameCore.core.SaveProfile();
        // price is the upgrade cost with no discount, so one coin short must be refused. For a
        // cost of 1001, 500.5 rounds to 500 (Mathf.Round rounds a half to even), giving a price of
        // 1000 and gold of 999.
        float price = Mathf.Round(ring.GetCost() / 2) * 2;
        Player p = Shop(data, price - 1, "LoadEquipmentStore");
        p.Do("press " + Row(p, "Ring-1") + ".Upgrade");
        Assert.Equal("NOT ENOUGH COINS", Title(p).confirmTitleText.text);
        // HideSettingsCanvas is pressed to dismiss the refusal before moving to the upgrade store.
        p.Do("press TitleScreenController.HideSettingsCanvas", "press TitleScreenController.LoadUpgradeStore");
        p.Do("press " + Row(p, "TisScratch") + ".Buy");
        Assert.Equal("NOT ENOUGH COINS", Title(p).confirmTitleText.text);
        p.Do("press Button[confirmButton]", "frames 2");
        // Nothing changed, with gold, ring level 1 and autoPrevent 0 as before, and the second
        // refusal's confirm sent the player to the CoinShop.
        Assert.Equal(("CoinShop", price - 1, 1f, 0f), (Engine.loadedScene, GameCore.core.profile.gold, GameCore.core.profile.rings[1].level, GameCore.core.profile.upgrades.autoPrevent));
    }

    [Fact]
    public void Rules_RowsAreOfferedInOrderAndUberNeedsLevel25()
    {
        Player p = Shop(null, 1000000, "LoadUpgradeStore");
        // AddLife2 pressed first is refused while AddLife1 isn't owned; after AddLife1, AddLife2
        // goes through and life reaches 2.
        p.Do("press " + Row(p, "AddLife2") + ".Buy", "press " + Row(p, "AddLife1") + ".Buy", "press Button[confirmButton]",
            "press " + Row(p, "AddLife1") + ".Buy", "press Button[confirmButton]", "press " + Row(p, "AddLife2") + ".Buy", "press Button[confirmButton]");
        Assert.Equal(2f, GameCore.core.profile.upgrades.life);
        p.Do("press TitleScreenController.LoadSpecialAttackStore");
        // SpecialAttack1-2 bought ahead of its first tier buys nothing.
        p.Do("press " + Row(p, "SpecialAttack1-2") + ".Buy", "press Button[confirmButton]");
        Assert.Empty(GameCore.core.profile.specialAttacks);
        p.Do("press TitleScreenController.LoadEquipmentStore");
        // HatUber is refused below level 25 and bought once the profile reaches that level.
        p.Do("press " + Row(p, "Equipment-HatUber") + ".Buy", "press Button[confirmButton]");
        Assert.False(GameCore.core.profile.equipment.ContainsKey("Equipment-HatUber"));
        GameCore.core.profile.level = 25;
        p.Do("press " + Row(p, "Equipment-HatUber") + ".Buy", "press Button[confirmButton]", "press " + Row(p, "Equipment-HatUber") + ".Equip");
        Assert.Equal("Equipment-HatUber", GameCore.core.profile.equippedEquipment[(int)EquipmentSlot.Head]);
    }

    [Fact]
    public void Rules_AnEquippedSlotIsReplacedAndTheRegulationPuckStays()
    {
        Player p = Shop(null, 100000, "LoadEquipmentStore");
        // Equipping CapBlue after CapRed replaces the head slot rather than being refused.
        foreach (string code in new[] { "Equipment-CapRed", "Equipment-CapBlue" })
            p.Do("press " + Row(p, code) + ".Buy", "press Button[confirmButton]", "press " + Row(p, code) + ".Equip");
        // Unequipping BasicPuck leaves it in the puck slot.
        p.Do("press " + Row(p, "Equipment-BasicPuck") + ".Unequip");
        Profile profile = GameCore.core.profile;
        Assert.Equal("Equipment-CapBlue", profile.equippedEquipment[(int)EquipmentSlot.Head]);
        Assert.Equal("Equipment-BasicPuck", profile.equippedEquipment[(int)EquipmentSlot.Puck]);
        // 100000 − 80000 = 20000 spent on the two caps.
        Assert.Equal(80000f, profile.gold);
    }
}
