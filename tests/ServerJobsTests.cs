/*
 * Tests the main menu's handling of server messages from start-up upload to profile change. Each
 * test writes a messages.json into its own data folder, starts an in-process HTTP server on that
 * folder and a player pointed at it, and waits until the start-up upload has brought the expected
 * number of active messages. It then opens the main menu and checks the profile, the pop-up's UI,
 * the server's files and the captured console. Queue must run before Start, or before a later
 * SendProfile, for its messages to be delivered. xUnit builds a new instance per test, so every
 * test gets a fresh folder, port and console capture.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using SuperPuckJamData;
using UnityEngine;
using Xunit;

// The menu's server jobs (J21-J26): the server stand-in in-process on a free loopback port, the player started against it,
// GameCore.SendProfile bringing the queued messages and the MainMenu's ProcessActiveMessages running them.
public class ServerJobsTests : IDisposable
{
    /// <summary>
    /// The server reads messages.json from this folder and writes its backups and profiles folders
    /// here; the player keeps its own data in a separate folder made by Run.Start.
    /// </summary>
    readonly string dir = Run.NewFolder();
    readonly HttpListener server;
    readonly string url;
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();
    /// <summary>
    /// Messages expire thirty days ahead, so none has run out during a test; the "s" format has no
    /// time zone.
    /// </summary>
    static readonly string later = DateTime.Now.AddDays(30).ToString("s");

    public ServerJobsTests()
    {
        // Binding to port 0 lets the OS pick a free loopback port, which is read and then released
        // so the HTTP listener can take it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = Program.Start(port, dir);
        url = "http://127.0.0.1:" + port;
        // The capture is wrapped so that writers on other threads share one lock, since tests read
        // it while the player and server may still be printing.
        Console.SetOut(TextWriter.Synchronized(printed));
    }

    /// <summary>
    /// Closing the listener frees the port, and the console is restored so later tests don't write
    /// into this instance's capture.
    /// </summary>
    public void Dispose()
    {
        server.Close();
        Console.SetOut(console);
    }

    /// <summary>
    /// One queue entry as plain JSON; the fields mirror what the message handlers read.
    /// </summary>
    static string Message(object fields) => JsonSerializer.Serialize(fields);

    /// <summary>
    /// JSON, then UTF-8 bytes, then base64: the form that item and event payloads take in
    /// objectData.
    /// </summary>
    static string Base64(object fields) => Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(fields)));

    /// <summary>
    /// Overwrites the whole queue file as a JSON array, so a second call replaces the first set
    /// rather than adding to it.
    /// </summary>
    void Queue(params string[] messages) => File.WriteAllText(Path.Combine(dir, "messages.json"), "[" + string.Join(",", messages) + "]");

    // Runs frames (real time passing) until the condition holds.
    static void Until(Func<bool> condition)
    {
        // At most 500 rounds of a 10 ms sleep plus one engine frame, about five seconds or more;
        // the sleep gives HTTP responses real time to arrive. If the condition still fails, the
        // final assert fails the test.
        for (int i = 0; i < 500 && !condition(); i++) { Thread.Sleep(10); Engine.Frame(); }
        Assert.True(condition());
    }

    // Starts the player against the server and waits until the upload at start has brought the queued messages.
    Player Start(int messages)
    {
        Player player = Run.Start(server: url);
        // Counting active messages is the signal that the upload at start has finished and brought
        // the queue.
        Until(() => player.core.profile.activeMessages.Count == messages);
        return player;
    }

    /// <summary>
    /// An event with only its primary modifier set; a start date 400 days back means it has begun,
    /// so the expiration passed in decides whether it counts as active.
    /// </summary>
    static string Event(string id, string name, string variable, float amount, DateTime expiration) => Base64(new
    {
        eventId = id, name, title = name, message = name, active = true, modifierPrimary = amount, modifierPrimaryVariable = variable,
        modifierSecondary = 0, modifierSecondaryVariable = (string)null, modifierTertiary = 0, modifierTertiaryVariable = (string)null,
        imageUrl = (string)null, linkUrl = (string)null, modifierSpecialType = (string)null, modifierSpecialValue = (string)null,
        iconNumber = 5, displayMode = "I", startDate = DateTime.Now.AddDays(-400).ToString("s"), expirationDate = expiration.ToString("s"),
    });

    /// <summary>
    /// Wraps an event payload in a single-run message whose objectType routes it to event handling.
    /// </summary>
    static string EventMessage(string serverId, string action, string data) =>
        Message(new { serverId, actionType = action, objectType = "Event", objectData = data, maxExecutions = 1, expirationDate = later });

    [Fact]
    public void Announcement_IsShownMaxExecutionsTimes_GrantsGoldAndOpensItsLink_ThenRemoved()
    {
        // Two executions: opening the menu runs the first (500 gold), Click runs the second (1000
        // in all), and Dismiss must then add nothing. The message's ".|" is expected to show as a
        // line break.
        Queue(Message(new { serverId = "a1", title = "Welcome", message = "Hello.|Again", addGold = 500, linkUrl = "http://127.0.0.1/news",
            cancelable = true, actionType = "message", maxExecutions = 2, expirationDate = later }));
        Player p = Start(1);

        p.Do("press TitleScreenController.MainMenu", "frames 60");
        Assert.Equal("Welcome", p.Get<ActiveMessageController>().title.text);
        Assert.Equal("Hello\nAgain", p.Get<ActiveMessageController>().message.text);
        Assert.Equal(500f, p.core.profile.gold);

        p.Do("press ActiveMessageController.Click", "frames 60");
        // The link opening is only visible as the engine's logged OpenURL line in the captured
        // console.
        Assert.Contains("[OpenURL] http://127.0.0.1/news", printed.ToString());
        Assert.NotNull(p.Get<ActiveMessageController>());
        Assert.Equal(1000f, p.core.profile.gold);

        p.Do("press ActiveMessageController.Dismiss", "frames 60");
        Assert.Null(p.Get<ActiveMessageController>());
        Assert.Empty(p.core.profile.activeMessages);
        Assert.Equal(1000f, p.core.profile.gold);
    }

    [Fact]
    public void DailyReward_CountsItsGold_AndTheSeventhDayCompletesTheAchievement()
    {
        // actionData "7" marks the seventh daily reward, which is what completes the Daily
        // achievement.
        Queue(Message(new { serverId = "d7", title = "Daily reward", message = "Day 7!", addGold = 250, actionType = "daily", actionData = "7",
            maxExecutions = 1, expirationDate = later }));
        Player p = Start(1);
        p.Do("press TitleScreenController.MainMenu", "frames 60");
        float gold = p.core.profile.gold;

        Assert.Equal(250f, p.core.profile.statisticsTotals.dailyRewardGold);
        Assert.True(p.core.profile.achievements.ContainsKey((int)SocialAchievement.Daily));
        p.Do("press ActiveMessageController.Click", "frames 60");
        // With one execution, clicking the pop-up must not grant the reward again; the >= check
        // below leaves room for other gold added at the same time.
        Assert.Equal(gold, p.core.profile.gold);
        Assert.True(gold >= 250f);
    }

    [Fact]
    public void WeeklyGoal_IsAdded_AndShownInThePopUpsGoalPanel()
    {
        Queue(Message(new { serverId = "w1", title = "Weekly goal", message = "A new goal.", cancelable = true, actionType = "weekly",
            maxExecutions = 1, expirationDate = later }));
        Player p = Start(1);
        p.Do("press TitleScreenController.MainMenu", "frames 60");

        // The weekly goal is expected under the special key -10000 of the special goals.
        Goal goal = p.core.profile.activeSpecialGoals[-10000];
        GoalPanel panel = p.Get<ActiveMessageController>().goalPanel;
        Assert.Equal(GoalSelectorMode.Weekly, panel.mode);
        Assert.Equal(goal.name, panel.goalDetailTitle.text);
        Assert.Equal(Mathf.Round(goal.gold).ToString(), panel.goalDetailGold.text);

        // Two steps from Weekly pass Events and reach Normal; the frames let the panel redraw
        // before its labels are read.
        panel.SwitchModes(1); // the arrow: Weekly, Events, then the Normal goals
        p.Do("frames 60");
        panel.SwitchModes(1);
        p.Do("frames 60");
        Assert.Equal(GoalSelectorMode.Normal, panel.mode);
        // Every normal goal of the first set must show its rounded gold in the label with the same
        // key.
        Assert.All(p.core.profile.currentGoals[0], normal => Assert.Equal(Mathf.Round(normal.Value.gold).ToString(), panel.goalGold[normal.Key].text));
        // Frames swallow exceptions into Engine.exceptions, so this confirms the mode switches
        // raised none.
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void Gifts_HideAdsSettingsUpgradesAndABase64RingAndPet_ReachTheProfile()
    {
        var ring = new { iconNumber = 37, imageNumber = 2, level = 1, itemLevel = 12, maxLevel = 4, modifierPrimary = 0.12,
            modifierPrimaryVariable = "masterGoldModifier", modifierSecondary = 0, modifierSecondaryVariable = (string)null, modifierTertiary = 0,
            modifierTertiaryVariable = (string)null, nameCustom = (string)null, nameGem = "Ruby", nameMetal = "Gold", namePrefix = "Greedy",
            nameSuffix = "of Greed", nameType = "Ring" };
        var pet = new { iconNumber = 42, imageNumber = 0, level = 1, itemLevel = 7, maxLevel = 4, modifierPrimary = 0.07,
            modifierPrimaryVariable = "masterGoldModifierItems", modifierSecondary = 0, modifierSecondaryVariable = (string)null, modifierTertiary = 0,
            modifierTertiaryVariable = (string)null, modifierSpecialType = (string)null, modifierSpecialValue = (string)null, movementType = "gr",
            nameCustom = (string)null, nameName = "Remy", namePrefix = "Gilded", namePrefixSecondary = (string)null, nameSuffix = (string)null,
            nameType = "Rat" };
        // Order matters: setupgrade sets life to 3, then modifyupgrade adds 2, giving the 5
        // checked below; swapping them would give a different result.
        Queue(Message(new { serverId = "g1", actionType = "hideads", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "g2", actionType = "graphicquality", actionData = "1", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "g3", actionType = "difficulty", actionData = "0.8", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "g4", actionType = "setupgrade", actionData = "life", objectData = "3", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "g5", actionType = "modifyupgrade", actionData = "life", objectData = "2", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "g6", actionType = "item", objectType = "Ring", objectData = Base64(ring), maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "g7", actionType = "item", objectType = "Pet", objectData = Base64(pet), maxExecutions = 1, expirationDate = later }));
        Player p = Start(7);
        p.Do("press TitleScreenController.MainMenu", "frames 60");

        Profile profile = p.core.profile;
        Assert.True(profile.hideAds);
        Assert.Equal(1f, profile.settings.graphicQuality);
        Assert.Equal(0.8f, profile.settings.difficulty);
        Assert.Equal(5, profile.upgrades.life);
        Ring gotRing = Assert.Single(profile.rings.Values);
        Assert.Equal(("Ruby", 12f), (gotRing.nameGem, gotRing.itemLevel));
        Assert.Equal("Remy", Assert.Single(profile.pets.Values).nameName);
        // Each gifted item counts as found once; the pet's "Rat" type is what completes the Rat
        // achievement.
        Assert.Equal((1f, 1f), (profile.statisticsTotals.equipmentFound, profile.statisticsTotals.petsFound));
        Assert.True(profile.achievements.ContainsKey((int)SocialAchievement.Rat));
        Assert.Empty(profile.activeMessages);
    }

    [Fact]
    public void Events_AreAddedReplacedDeactivatedAndRemovedByEventId_AndChangeStorePricesAndGoalGold()
    {
        // The third event expired 30 days ago, so it is stored but inactive and must not affect
        // prices or gold.
        Queue(EventMessage("e1", "eventnew", Event("spring", "Spring Sale", "masterStoreDiscount", -0.2f, DateTime.Now.AddDays(30))),
            EventMessage("e2", "eventnew", Event("goldweek", "Gold Week", "masterGoldModifierGoals", 0.5f, DateTime.Now.AddDays(30))),
            EventMessage("e3", "eventnew", Event("oldsale", "Old Sale", "masterStoreDiscount", -0.5f, DateTime.Now.AddDays(-30))));
        Player p = Start(3);
        p.Do("press TitleScreenController.MainMenu", "frames 30", "press TitleScreenController.MainMenu", "frames 30");
        Assert.Equal(new[] { "spring True", "goldweek True", "oldsale False" }, p.core.profile.events.Select(e => e.eventId + " " + e.active));
        // 1 + 0.5 from Gold Week gives 1.5.
        Assert.Equal(1.5f, TitleScreenController.title.masterGoldModifierGoals);
        p.Do("press TitleScreenController.UpgradeStore", "frames 5", "press TitleScreenController.LoadUpgradeStore", "frames 5");
        // With the -0.2 discount 800 is 1000 × 0.8; after the replace below, -0.3 gives 1000 × 0.7
        // = 700.
        Assert.Equal(800f, TitleScreenController.title.storeItems.First(row => row.title == "Max Life - Level 1").cost);

        Queue(EventMessage("e4", "eventreplace", Event("spring", "Spring Sale+", "masterStoreDiscount", -0.3f, DateTime.Now.AddDays(30))),
            EventMessage("e5", "eventdeactivate", Event("goldweek", "Gold Week", null, 0f, DateTime.Now.AddDays(30))),
            EventMessage("e6", "eventremove", Event("oldsale", "Old Sale", null, 0f, DateTime.Now.AddDays(30))));
        // A second upload brings the new queue; the earlier messages are done and gone, so the
        // count reaches exactly three.
        p.core.StartCoroutine(p.core.SendProfile(false));
        Until(() => p.core.profile.activeMessages.Count == 3);
        p.Do("press TitleScreenController.MainMenu", "frames 30", "press TitleScreenController.UpgradeStore", "frames 5",
            "press TitleScreenController.LoadUpgradeStore", "frames 5");
        // The replaced event moves to the end of the list, the deactivated one stays with active
        // False, and the removed one is gone.
        Assert.Equal(new[] { "goldweek Gold Week False", "spring Spring Sale+ True" }, p.core.profile.events.Select(e => e.eventId + " " + e.name + " " + e.active));
        // Deactivating Gold Week drops its +0.5, leaving the neutral 1.
        Assert.Equal(1f, TitleScreenController.title.masterGoldModifierGoals);
        Assert.Equal(700f, TitleScreenController.title.storeItems.First(row => row.title == "Max Life - Level 1").cost);
    }

    [Fact]
    public void ProfileAndBothBackups_ArriveAtTheServer_AndTheUploadDoesNotBringBackDoneMessages()
    {
        Queue(Message(new { serverId = "p1", actionType = "profile", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "b1", actionType = "backup", maxExecutions = 1, expirationDate = later }),
            Message(new { serverId = "b2", actionType = "backupmanual", maxExecutions = 1, expirationDate = later }));
        Player p = Start(3);
        string id = p.core.profile.id;
        p.Do("press TitleScreenController.MainMenu");
        // A split into three parts means the profile upload line was printed exactly twice; both
        // backup files must also exist before checking.
        Until(() => Directory.GetFiles(Path.Combine(dir, "backups")).Length == 2 && printed.ToString().Split("POST /profile/" + id).Length == 3);
        p.Do("frames 30");

        foreach (string kind in new[] { "backup", "backupmanual" })
        {
            // Each kind must leave exactly one file named by profile id and kind that deserializes
            // back to the same profile.
            string file = Assert.Single(Directory.GetFiles(Path.Combine(dir, "backups"), id + "-" + kind + "-*.dat"));
            using FileStream stream = File.OpenRead(file);
            Assert.Equal(id, ((Profile)new SuperPuckJamDataSerializer().Deserialize(stream, null, typeof(Profile))).id);
        }
        Assert.True(File.Exists(Path.Combine(dir, "profiles", id + ".dat")));
        // Done messages are not brought back by the uploads that ran after them.
        Assert.Empty(p.core.profile.activeMessages);
    }

    [Fact]
    public void BrokenBase64OrJsonPayload_IsLoggedAndMadeInactive_AndTheNextMessageStillRuns()
    {
        // The first payload is not valid base64 and the second is truncated JSON; both are
        // expected to fail while the third still runs.
        Queue(Message(new { serverId = "bad1", actionType = "item", objectType = "Ring", objectData = "not*base64!", maxExecutions = 1, expirationDate = later }),
            EventMessage("bad2", "eventnew", Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"eventId\": \"x\", "))),
            Message(new { serverId = "ok1", actionType = "hideads", maxExecutions = 1, expirationDate = later }));
        Player p = Start(3);
        p.Do("press TitleScreenController.MainMenu", "frames 30");

        // One logged exception per broken payload, and neither leaves a ring or an event behind.
        Assert.Equal(2, p.core.profile.gameExceptions.Count);
        Assert.Contains("[Error] System.FormatException", printed.ToString());
        Assert.Empty(p.core.profile.events);
        Assert.Empty(p.core.profile.rings);
        Assert.True(p.core.profile.hideAds);
        Assert.Empty(p.core.profile.activeMessages);
    }
}
