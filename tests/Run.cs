using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the player, as its README command does, on a fresh data folder (or a given one, to start it again).
static class Run
{
    public static string NewFolder() => Directory.CreateTempSubdirectory("spj").FullName;

    public static Player Start(string data = null, string server = null)
    {
        // As a new process: no goal counters left hooked to the statistics by an earlier test's unfinished run.
        foreach (FieldInfo handler in typeof(ProgressManager).GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => f.FieldType == typeof(Action<float>)))
            handler.SetValue(null, null);
        typeof(GoalManager).GetField("registered", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        return new Player(data ?? NewFolder(), server, new StringWriter());
    }

    // Runs the commands one a line and gives back what the player printed for them.
    public static string Do(this Player player, params string[] commands)
    {
        var output = (StringWriter)player.output;
        output.GetStringBuilder().Clear();
        foreach (string command in commands) player.Execute(command);
        return output.ToString();
    }
}
