// Stand-in for the Unity engine (UnityEngine.dll): Application, scenes, PlayerPrefs, Debug, WWW, Social, GUI and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static bool isQuitting;
        /// <summary>
        /// Starts as the working directory rather than a per-app folder, and may be set here, which
        /// Unity's read-only property does not allow.
        /// </summary>
        static string dataPath = Directory.GetCurrentDirectory();
        // The folder exists once set, as Unity guarantees.
        public static string persistentDataPath { get => dataPath; set { dataPath = value; Directory.CreateDirectory(value); } }
        /// <summary>
        /// Fixed at "1.0" and settable, where Unity reads the version from the build settings.
        /// </summary>
        public static string version = "1.0";
        /// <summary>
        /// Fixed at LinuxPlayer whatever the host is, and settable, unlike Unity's read-only
        /// property.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Always false, even if platform is set to an editor value.
        /// </summary>
        public static bool isEditor => false;
        public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
        public static string loadedLevelName => Engine.loadedScene;

        public static void LoadLevel(string name) { Engine.RequestScene(name); }
        /// <summary>
        /// Only prints the URL; no browser is opened.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
        /// <summary>
        /// Unity ends the player; here only isQuitting is set and the process keeps running.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("[Quit]");
            isQuitting = true;
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The host's machine name, not a hardware model as Unity reports.
        /// </summary>
        public static string deviceModel => Environment.MachineName;
        public static string operatingSystem => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
    }

    public static class QualitySettings
    {
        static int level;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) { level = index; }
        /// <summary>
        /// The extra argument is ignored and nothing else changes, unlike Unity, which applies the
        /// level's settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }

    // Kept as "kind<TAB>key<TAB>value" lines in PlayerPrefs.txt, read on first use, written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        /// <summary>
        /// Not in Unity: drops the cache so the next access rereads PlayerPrefs.txt, for instance
        /// after a test changes the file.
        /// </summary>
        public static void ResetCache() { prefs = null; }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return prefs;
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Unescape(p[1]);
                    if (p[0] == "i") prefs[key] = int.Parse(p[2], CultureInfo.InvariantCulture);
                    else if (p[0] == "f") prefs[key] = float.Parse(p[2], CultureInfo.InvariantCulture);
                    else prefs[key] = Unescape(p[2]);
                }
                return prefs;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }

        public static void Save()
        {
            var b = new StringBuilder();
            foreach (var kv in Prefs)
            {
                string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : kv.Value is int n ? n.ToString(CultureInfo.InvariantCulture) : Escape((string)kv.Value);
                b.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(v).Append('\n');
            }
            File.WriteAllText(FilePath, b.ToString());
        }

        static void Set(string key, object value) { Prefs[key] = value; Save(); }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) { Set(key, value); }
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        /// <summary>
        /// The context object is ignored; Unity uses it to highlight the object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Console.WriteLine("[Warning] " + (message ?? "Null")); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + (message ?? "Null")); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.WriteLine("[Exception] " + exception); }
    }

    public sealed class WWWForm
    {
        readonly List<(string name, byte[] data, string fileName, string mimeType)> parts = new List<(string, byte[], string, string)>();
        readonly string boundary = "----" + Guid.NewGuid().ToString("N");
        bool multipart;

        public void AddField(string fieldName, string value) { parts.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(CultureInfo.InvariantCulture)); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            multipart = true;
            parts.Add((fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        public Dictionary<string, string> headers => new Dictionary<string, string>
        {
            { "Content-Type", multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded" }
        };

        public byte[] data
        {
            get
            {
                var m = new MemoryStream();
                void Put(string s) { byte[] b = Encoding.UTF8.GetBytes(s); m.Write(b, 0, b.Length); }
                if (!multipart)
                {
                    for (int i = 0; i < parts.Count; i++)
                        Put((i > 0 ? "&" : "") + Uri.EscapeDataString(parts[i].name) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(parts[i].data)));
                    return m.ToArray();
                }
                foreach (var p in parts)
                {
                    Put("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + p.name + "\"");
                    if (p.fileName != null) Put("; filename=\"" + p.fileName + "\"\r\nContent-Type: " + p.mimeType);
                    else Put("\r\nContent-Type: text/plain; charset=\"utf-8\"");
                    Put("\r\n\r\n");
                    m.Write(p.data, 0, p.data.Length);
                    Put("\r\n");
                }
                Put("--" + boundary + "--\r\n");
                return m.ToArray();
            }
        }
    }

    // Real HTTP, started at construction; a coroutine yielding it waits until it is done.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task task;
        byte[] result = new byte[0];
        string failure;

        public string url { get; }
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            string contentType = "application/x-www-form-urlencoded";
            if (postData != null) request.Content = new ByteArrayContent(postData);
            if (headers != null)
                foreach (var h in headers)
                {
                    if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
                    else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            if (request.Content != null) request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
            task = Send(request);
        }

        async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    foreach (var h in response.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    foreach (var h in response.Content.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    result = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                failure = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
        }

        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !task.IsCompleted;
        /// <summary>
        /// Only 0 before completion and 1 after; Unity reports partial download progress.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public string error => isDone ? failure : null;
        public byte[] bytes => isDone ? result : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);

        // A blank texture sized from the downloaded image's header (8 x 8 when it is no image).
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(8, 8);
                t.LoadImage(bytes);
                return t;
            }
        }

        /// <summary>
        /// Does nothing: the request goes on, whereas Unity's Dispose aborts the download.
        /// </summary>
        public void Dispose() { }
    }

    public static class Social
    {
        public static readonly Dictionary<string, long> reportedScores = new Dictionary<string, long>();
        public static readonly Dictionary<string, double> reportedAchievements = new Dictionary<string, double>();
        static LocalUser user = new LocalUser();

        public static ILocalUser localUser => user;

        public static void Reset()
        {
            reportedScores.Clear();
            reportedAchievements.Clear();
            user = new LocalUser();
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = user.authenticated;
            // Only the highest score per board is kept in memory; nothing goes to a game service.
            if (ok && (!reportedScores.TryGetValue(board, out long best) || score > best)) reportedScores[board] = score;
            Console.WriteLine("[Social] ReportScore " + board + " " + score + (ok ? "" : " (not signed in)"));
            callback?.Invoke(ok);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok && (!reportedAchievements.TryGetValue(achievementID, out double best) || progress > best)) reportedAchievements[achievementID] = progress;
            Console.WriteLine("[Social] ReportProgress " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture) + (ok ? "" : " (not signed in)"));
            callback?.Invoke(ok);
        }

        /// <summary>
        /// Prints the kept scores instead of opening the platform's leaderboard screen.
        /// </summary>
        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("[Social] Leaderboards (" + reportedScores.Count + ")");
            foreach (var kv in reportedScores) Console.WriteLine("[Social]   " + kv.Key + " " + kv.Value);
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("[Social] Achievements (" + reportedAchievements.Count + ")");
            foreach (var kv in reportedAchievements) Console.WriteLine("[Social]   " + kv.Key + " " + kv.Value.ToString(CultureInfo.InvariantCulture));
        }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        // Nothing is drawn; the last label's text is kept.
        public static string lastLabel;
        public static void Label(Rect position, string text) { lastLabel = text; }
        public static void Label(Rect position, string text, GUIStyle style) { lastLabel = text; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;
        public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public readonly float height;
        public SpaceAttribute() { height = 8f; }
        public SpaceAttribute(float height) { this.height = height; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
        bool underage { get; }
    }

    // The local user signs in at once.
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public string userName { get; private set; } = "";
        public string id { get; private set; } = "0";
        public bool underage => false;

        public void Authenticate(Action<bool> callback)
        {
            // Never fails and asks no platform: userName becomes the operating-system account name
            // and id is fixed at "1".
            authenticated = true;
            userName = Environment.UserName;
            id = "1";
            Console.WriteLine("[Social] Signed in as " + userName);
            callback?.Invoke(true);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
        public static Scene GetActiveScene() => new Scene { name = Engine.loadedScene };
    }
}
