// Stand-in for the Unity player (the host program): it creates GameCore, loads each scene by name from its root
// controllers with blank placeholders for their unset inspector references, and runs frames between the commands it reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    // The root controllers of the Game scene, in the script execution order the game expects.
    static readonly Type[] gameScene = { typeof(PlayerController), typeof(GameController), typeof(DisplayController),
        typeof(SpecialEffectController), typeof(BackgroundController), typeof(BossManager) };

    // Inspector references that are prefabs (instantiated, never in the scene), and the components those prefabs carry.
    static readonly string[] prefabFields = { "items", "crate", "crate2", "bottle", "glass", "tire", "tires", "molotov", "kegPiece", "keg",
        "beerSplashBig", "waveAttack", "waveAttackUltra", "tShirt", "stickChargeEffect", "stickAttackFlash", "stick", "checkFlash",
        "tutorial", "twink", "pooledObject", "blimp", "jamboni", "goalieStick", "light" };

    // The menu's dialogs and marks that the code shows on demand start hidden, as in a scene.
    static readonly string[] hiddenFields = { "SettingsCanvas", "ModeCanvas", "ErrorCanvas", "RenameCanvas", "tooltip", "eventsView",
        "itemCanvas", "storeHeaderButton", "bestLabels" };

    // Arrays the code indexes: their length.
    static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int>
    {
        { "items", 16 }, { "helpPages", 4 }, { "bestLabels", 12 },
    };

    public readonly TextWriter output;
    public readonly List<MonoBehaviour> roots = new List<MonoBehaviour>();
    public GameCore core;

    public Player(string dataDirectory, string serverUrl, TextWriter output)
    {
        this.output = output;
        Engine.Reset();
        Directory.CreateDirectory(dataDirectory);
        Application.persistentDataPath = dataDirectory;
        Engine.sceneLoader = LoadScene;
        Engine.placeholderAdded = c => Fill(c, 1);
        var coreObject = new GameObject("GameCore");
        core = coreObject.AddComponent<GameCore>();
        core.serverUrl = serverUrl ?? "";
        Application.LoadLevel("TitleScreen");
        Engine.Frame();
    }

    public T Get<T>(int index = 0) where T : Component => (T)Find(typeof(T).Name, index);

    Component Find(string typeName, int index)
    {
        var found = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Component>())
            .Where(c => c.GetType().Name == typeName).ToList();
        return index < found.Count ? found[index] : null;
    }

    void LoadScene(string name)
    {
        roots.Clear();
        foreach (Type type in name == "Game" ? gameScene : new[] { typeof(TitleScreenController) })
            roots.Add((MonoBehaviour)new GameObject(type.Name).AddComponent(type));
        if (roots[0] is TitleScreenController title) title.screenType = name;
        if (name == "Level") roots.Add(new GameObject("LevelBar").AddComponent<LevelBar>());
        foreach (MonoBehaviour root in roots) Fill(root, 0);
        if (roots[0] is TitleScreenController menu) MenuObjects(menu, name);
        output.WriteLine("[scene] " + name);
    }

    // What the menu code finds by name or type rather than by reference: the error dialog's "ItemTitle" text, and on the
    // Level scene the "Back" button (MainMenu, enabled by the code) and the level bar's level-up clip.
    static void MenuObjects(TitleScreenController menu, string scene)
    {
        new GameObject("ItemTitle", typeof(Text)).transform.SetParent(menu.ErrorCanvas.transform);
        if (scene != "Level") return;
        Button back = new GameObject("Back").AddComponent<Button>();
        back.interactable = false;
        back.onClick.AddListener(menu.MainMenu);
        LevelBar bar = UnityEngine.Object.FindObjectOfType<LevelBar>();
        bar.gameObject.AddComponent<LevelUpClip>().bar = bar;
    }

    // Gives every unset inspector reference of a game component a blank placeholder.
    void Fill(Component component, int depth)
    {
        if (component.GetType().Assembly != typeof(GameCore).Assembly || depth > 3) return;
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.IsDefined(typeof(HideInInspector)) || !IsUnset(field.GetValue(component))) continue;
            Type type = field.FieldType;
            if (type.IsArray && (type.GetElementType() == typeof(GameObject) || IsPart(type.GetElementType())))
            {
                Array array = Array.CreateInstance(type.GetElementType(), arrayLengths.TryGetValue(field.Name, out int n) ? n : 8);
                for (int i = 0; i < array.Length; i++) array.SetValue(Placeholder(field.Name + i, type.GetElementType(), field.Name, component, depth), i);
                field.SetValue(component, array);
                if (component is TitleScreenController && hiddenFields.Contains(field.Name)) foreach (object part in array) Hide(part);
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                field.SetValue(component, Activator.CreateInstance(type));
            else if (type == typeof(GameObject) || IsPart(type))
            {
                field.SetValue(component, Placeholder(field.Name, type, field.Name, component, depth));
                if (component is TitleScreenController && hiddenFields.Contains(field.Name)) Hide(field.GetValue(component));
            }
        }
    }

    static void Hide(object part)
    {
        if (part is GameObject g) g.SetActive(false);
        else if (part is Behaviour b && !(part is Canvas)) b.enabled = false;
        else if (part is Component c) c.gameObject.SetActive(false);
    }

    static bool IsUnset(object value) => value == null || (value is UnityEngine.Object o && o == null);

    static bool IsPart(Type type) => typeof(Component).IsAssignableFrom(type) || type == typeof(Sprite) || type == typeof(Material)
        || type == typeof(AudioClip) || type == typeof(Texture2D);

    object Placeholder(string name, Type type, string field, Component owner, int depth)
    {
        if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero, 100f);
        if (type == typeof(Texture2D)) return new Texture2D(1, 1);
        if (type == typeof(Material)) return new Material((Shader)null);
        if (type == typeof(AudioClip)) return AudioClip.Create(name, 1, 1, 44100, false);
        Component root = roots.FirstOrDefault(r => type.IsInstanceOfType(r));
        if (root != null) return root;
        var g = new GameObject(name) { isPlaceholder = true, isPrefab = prefabFields.Contains(field) || field.ToLower().Contains("prefab") };
        if (!g.isPrefab) g.transform.SetParent(owner.transform);
        if (type == typeof(GameObject)) return g;
        g.SetActive(false); // filled before its Awake, as a scene's object is
        Component part = g.AddComponent(Concrete(type));
        Fill(part, depth + 1);
        g.SetActive(true);
        return part;
    }

    static Type Concrete(Type type) =>
        !type.IsAbstract ? type : type == typeof(Collider2D) ? typeof(BoxCollider2D) : type == typeof(Renderer) ? typeof(SpriteRenderer) : typeof(Image);

    // Runs one command line; false once the player should stop.
    public bool Execute(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try
        {
            switch (words[0])
            {
                case "frames": Engine.Frames(int.Parse(words[1])); return !Engine.quitRequested;
                case "press": Press(words[1], words.Skip(2).ToArray()); break;
                case "touch": Touch(Vector(words, 1), Vector(words, 1)); break;
                case "swipe": Touch(Vector(words, 1), Vector(words, 3)); break;
                case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
                case "show": Show(); return true;
                case "quit": return false;
                default: output.WriteLine("unknown command: " + words[0]); return true;
            }
        }
        catch (Exception e) { output.WriteLine("error: " + (e.InnerException ?? e).Message); }
        Engine.Frame();
        return !Engine.quitRequested;
    }

    static Vector2 Vector(string[] words, int at) =>
        new Vector2(float.Parse(words[at], CultureInfo.InvariantCulture), float.Parse(words[at + 1], CultureInfo.InvariantCulture));

    // A touch held from one point to another over a few frames, then lifted.
    void Touch(Vector2 from, Vector2 to)
    {
        Input.AddTouch(0, from, TouchPhase.Began);
        Engine.Frame();
        for (int i = 1; i <= 4; i++)
        {
            Input.AddTouch(0, Vector2.Lerp(from, to, i / 4f), from == to ? TouchPhase.Stationary : TouchPhase.Moved);
            Engine.Frame();
        }
        Input.AddTouch(0, to, TouchPhase.Ended);
    }

    // What a scene's button does: calls TYPE.METHOD (or TYPE[i].METHOD) on the loaded scene's component.
    void Press(string target, string[] args)
    {
        string[] parts = target.Split('.');
        string typeName = parts[0];
        int index = 0;
        if (typeName.EndsWith("]"))
        {
            index = int.Parse(typeName.Substring(typeName.IndexOf('[') + 1).TrimEnd(']'));
            typeName = typeName.Substring(0, typeName.IndexOf('['));
        }
        Component component = Find(typeName, index);
        if (component == null) { output.WriteLine("no " + target.Split('.')[0] + " in the scene"); return; }
        MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
        if (method == null) { output.WriteLine("no method " + target + " taking " + args.Length + " argument(s)"); return; }
        object[] values = method.GetParameters().Select((p, i) => p.ParameterType == typeof(string) ? args[i]
            : p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, args[i]) : Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        object result = method.Invoke(component, values);
        if (result is IEnumerator routine) ((MonoBehaviour)component).StartCoroutine(routine);
    }

    // The texts the active scene shows, and its name.
    void Show()
    {
        output.WriteLine("scene: " + Engine.loadedScene + "   gold: " + core.profile.gold);
        foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy))
            foreach (Text text in g.GetComponents<Text>())
                if (!string.IsNullOrEmpty(text.text)) output.WriteLine(g.name + ": " + text.text.Replace("\n", " | "));
    }

    public static void Main(string[] args)
    {
        string data = Path.Combine(Environment.CurrentDirectory, "data"), server = "";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") data = args[i + 1];
            if (args[i] == "--server") server = args[i + 1];
        }
        var player = new Player(data, server, Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null && player.Execute(line)) { }
    }
}
