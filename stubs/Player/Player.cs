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

    // Inspector references that are prefabs (instantiated, never in the scene).
    static readonly string[] prefabFields = { "items", "crate", "crate2", "bottle", "glass", "tire", "tires", "molotov", "kegPiece", "keg",
        "kegBig", "blimpKeg", "blimp", "blimpFast", "lightFixture", "lightFixtureZap", "bottlePiece", "cratePiece", "cameraFlash", "swing",
        "beerSplash", "beerSplashBig", "crateBreak", "glassBreak", "glassZap", "glassBreak2", "bloodSplash", "waveAttack", "waveAttackUltra",
        "tShirt", "goalieStick", "tutorial", "pooledObjects", "stick", "fireSplashSmall", "fireSplashBig", "checkFlash", "stickAttackFlash",
        "puckstormFlash", "enforcerEffect", "enemyHead", "collectEffect", "stickChargeEffect", "itemEffect" };

    // What a thrown object's prefab carries.
    static readonly Type[] projectile = { typeof(Projectile), typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(SpriteRenderer) };

    // The components a scene's prefabs carry from the start (a pool's prefab under the pool's name; a name ending in '*' is a prefix).
    static readonly Dictionary<string, Type[]> carries = new Dictionary<string, Type[]>
    {
        { "enemyPool*", new[] { typeof(EnemyController), typeof(BoxCollider2D) } },
        { "puckPool", new[] { typeof(Puck), typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(SpriteRenderer), typeof(TrailRenderer) } },
        { "bloodPool", new[] { typeof(Blood), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(TrailRenderer) } },
        { "beerPool", new[] { typeof(Beer), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(SpriteRenderer) } },
        { "electricSparkPool", new[] { typeof(ElectricSpark), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(TrailRenderer) } },
        { "sparkPool", new[] { typeof(LifeParticle), typeof(Rigidbody2D), typeof(SpriteRenderer) } },
        { "twinkPool", new[] { typeof(LifeParticle), typeof(Rigidbody2D), typeof(SpriteRenderer) } },
        { "flashPool", new[] { typeof(LifeParticle), typeof(SpriteRenderer) } },
        { "starburst*", new[] { typeof(LifeParticle), typeof(SpriteRenderer) } },
        { "items", new[] { typeof(Item), typeof(Rigidbody2D), typeof(CircleCollider2D) } },
        { "bottle", projectile }, { "molotov", projectile }, { "crate", projectile }, { "crate2", projectile }, { "keg", projectile },
        { "kegBig", projectile }, { "blimpKeg", projectile }, { "tires", projectile }, { "glass", projectile }, { "tShirt", projectile },
        { "goalieStick", projectile }, { "lightFixture", projectile }, { "lightFixtureZap", projectile }, { "blimp", projectile }, { "blimpFast", projectile },
        { "blimpPrefab", new[] { typeof(BlimpController), typeof(Rigidbody2D) } },
        { "jamboniPrefab", new[] { typeof(JamboniController), typeof(BoxCollider2D) } },
    };

    // Children the code finds by name, or by GetComponentsInChildren (rows of sprites; the blood drop's streak pieces).
    static readonly Dictionary<string, string[]> children = new Dictionary<string, string[]>
    {
        { "spriteBoard", new[] { "", "", "", "", "" } }, { "spriteIce", new[] { "", "", "" } }, { "spriteCrowd", new[] { "", "", "" } },
        { "spriteCrowdFar", new[] { "", "", "" } }, { "swirl", new[] { "" } }, { "bloodPool", new[] { "streak", "streak/piece" } },
        { "panelPause", new[] { "Paused" } }, { "lightFixture", new[] { "Fixture" } }, { "lightFixtureZap", new[] { "Fixture" } },
        { "levelUpPrefab", new[] { "LevelBox" } }, { "ErrorCanvas", new[] { "ItemTitle" } },
    };

    // References a scene leaves empty: the run's stored item.
    static readonly string[] emptyFields = { "savedItem" };

    // Arrays a scene fills with its other references.
    static readonly Dictionary<string, string[]> sameAs = new Dictionary<string, string[]>
    {
        { "enemyPools", new[] { "enemyPool", "enemyPoolHardPuncher", "enemyPoolHard", "enemyPoolHardSlasher", "enemyPoolFastSlasher" } },
    };

    // Inspector values a scene gives its objects ("object.field" = value): the projectile types and item kinds the code
    // compares, the gold InstantiateGold counts each gold item for, the lights' two hits (one to fall, one to land), and the
    // bodies the code lets fall by turning isKinematic off (lights, blimps, the blimp boss).
    static readonly Dictionary<string, object> settings = new Dictionary<string, object>
    {
        { "itemButton.isItemButton", true }, { "itemButton.isLocked", false },
        { "bottle.type", "Bot" }, { "molotov.type", "Mol" }, { "crate.type", "Cra" }, { "crate2.type", "Cr2" }, { "keg.type", "Keg" },
        { "kegBig.type", "KegL" }, { "blimpKeg.type", "BKeg" }, { "tires.type", "Tir" }, { "glass.type", "Gla" }, { "tShirt.type", "TSh" },
        { "goalieStick.type", "Sti" }, { "lightFixture.type", "Lig" }, { "lightFixtureZap.type", "LigZ" }, { "lightFixture.life", 2f },
        { "lightFixtureZap.life", 2f }, { "blimp.type", "Bli" }, { "blimpFast.type", "Bli" }, { "lightFixture.isKinematic", true },
        { "lightFixtureZap.isKinematic", true }, { "blimp.isKinematic", true }, { "blimpFast.isKinematic", true }, { "blimpPrefab.isKinematic", true },
        { "items0.life", 1f }, { "items1.life", 1f }, { "items2.gold", 50f }, { "items3.gold", 100f }, { "items4.gold", 250f },
        { "items5.type", "Potion" }, { "items7.type", "Case" }, { "items8.type", "Case" }, { "items9.type", "Poison" },
        { "items10.type", "Slow" }, { "items11.gold", 1000f }, { "items13.gold", 500f },
    };

    // The menu's dialogs and marks that the code shows on demand start hidden, as in a scene.
    static readonly string[] hiddenFields = { "SettingsCanvas", "ModeCanvas", "ErrorCanvas", "RenameCanvas", "tooltip", "eventsView",
        "itemCanvas", "storeHeaderButton", "bestLabels" };

    // The menu's dialog controls sit on their dialog (the confirmation shares the settings canvas), so they are used while it is open.
    static readonly Dictionary<string, string[]> dialogs = new Dictionary<string, string[]>
    {
        { "SettingsCanvas", new[] { "confirmText", "confirmCostText", "confirmTitleText", "confirmCancelText", "confirmCoin", "confirmButton",
            "MusicVolume", "EffectsVolume", "GraphicQuality", "InvertAxis", "ShowTutorial", "HideQuitConfirm", "CameraShake", "RememberGameMode" } },
        { "ModeCanvas", new[] { "RememberGameModeMain" } }, { "RenameCanvas", new[] { "renameText", "renameButton" } },
    };

    // Arrays the code indexes: their length.
    static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int>
    {
        { "items", 16 }, { "helpPages", 4 }, { "bestLabels", 12 }, { "pooledObjects", 1 }, { "specialButtons", 4 }, { "lifeIcon", 2 },
        { "goalButtons", 3 }, { "goalNames", 3 }, { "goalStatuses", 3 }, { "goalGold", 3 }, { "goalGoldImage", 3 },
    };

    public readonly TextWriter output;
    public readonly List<MonoBehaviour> roots = new List<MonoBehaviour>();
    public GameCore core;

    public Player(string dataDirectory, string serverUrl, TextWriter output)
    {
        this.output = output;
        Engine.Reset();
        OnePF.OpenIAB.Reset();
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

    Component Find(string typeName, int index, string objectName = null)
    {
        var found = Engine.objects.Where(g => g.activeInHierarchy && (objectName == null || g.name == objectName)).SelectMany(g => g.GetComponents<Component>())
            .Where(c => c.GetType().Name == typeName).OrderBy(c => roots.Contains(c as MonoBehaviour) ? 0 : 1).ToList(); // the loaded scene's own first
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
        if (name == "Level") LevelObjects((TitleScreenController)roots[0], (LevelBar)roots[1]);
        output.WriteLine("[scene] " + name);
    }

    // What the Level scene's code finds by name or type rather than by reference: the "Back" button (MainMenu, enabled by
    // the code) and the level bar with its level-up clip.
    static void LevelObjects(TitleScreenController menu, LevelBar bar)
    {
        Button back = new GameObject("Back").AddComponent<Button>();
        back.interactable = false;
        back.onClick.AddListener(menu.MainMenu);
        bar.gameObject.AddComponent<LevelUpClip>().bar = bar;
    }

    // Gives every unset inspector reference of a game component a blank placeholder.
    void Fill(Component component, int depth)
    {
        if (component.GetType().Assembly != typeof(GameCore).Assembly || depth > 3) return;
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.IsDefined(typeof(HideInInspector)) || emptyFields.Contains(field.Name) || !IsUnset(field.GetValue(component))) continue;
            Type type = field.FieldType;
            // The object's own transform, body, collider or renderer, where it has one.
            Component own = field.Name == "myTransform" && type.IsInstanceOfType(component.transform) ? component.transform
                : new[] { typeof(Rigidbody2D), typeof(Collider2D), typeof(Renderer) }.Any(t => t.IsAssignableFrom(type))
                ? component.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) : null;
            if (own != null) field.SetValue(component, own);
            else if (sameAs.TryGetValue(field.Name, out string[] others))
            {
                Array array = Array.CreateInstance(type.GetElementType(), others.Length);
                for (int i = 0; i < others.Length; i++) array.SetValue(component.GetType().GetField(others[i]).GetValue(component), i);
                field.SetValue(component, array);
            }
            else if (type.IsArray && (type.GetElementType() == typeof(GameObject) || IsPart(type.GetElementType())))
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
        if (!g.isPrefab && !(owner is TitleScreenController && field == "audioMain")) // the menu music is a root object of its own
            g.transform.SetParent(owner is TitleScreenController && dialogs.FirstOrDefault(d => d.Value.Contains(field)).Key is string dialog
                ? ((Component)owner.GetType().GetField(dialog).GetValue(owner)).transform : owner.transform);
        string kind = field == "pooledObjects" ? owner.name : field;
        g.SetActive(false); // filled before its Awake, as a scene's object is
        foreach (string child in children.TryGetValue(kind, out string[] names) ? names : new string[0])
            new GameObject(child.Split('/').Last(), typeof(SpriteRenderer)) { isPlaceholder = true }.transform
                .SetParent(child.Contains('/') ? g.transform.Find(child.Split('/')[0]) : g.transform);
        var parts = carries.Where(c => c.Key == kind || c.Key.EndsWith("*") && kind.StartsWith(c.Key.TrimEnd('*'))).SelectMany(c => c.Value)
            .Select(t => g.AddComponent(t)).ToList();
        Component part = type == typeof(GameObject) ? null : g.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? g.AddComponent(Concrete(type));
        foreach (Component c in parts.Append(part).Where(c => c != null).Distinct())
        {
            Fill(c, depth + 1);
            foreach (var setting in settings.Where(s => s.Key.StartsWith(name + ".") || s.Key.StartsWith(kind + ".")))
            {
                string member = setting.Key.Substring(setting.Key.IndexOf('.') + 1);
                c.GetType().GetField(member)?.SetValue(c, setting.Value);
                c.GetType().GetProperty(member)?.SetValue(c, setting.Value);
            }
        }
        g.SetActive(true);
        return type == typeof(GameObject) ? g : part;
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
                case "touch": Touch(Vector(words, 1), Vector(words, 1), 4); break;
                case "swipe": Touch(Vector(words, 1), Vector(words, 3), words.Length > 5 ? int.Parse(words[5]) : 4); break;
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

    // A touch held from one point to another over a few frames (a swipe's optional fifth number: a slow drag), then lifted.
    void Touch(Vector2 from, Vector2 to, int frames)
    {
        Input.AddTouch(0, from, TouchPhase.Began);
        Engine.Frame();
        for (int i = 1; i <= frames; i++)
        {
            Input.AddTouch(0, Vector2.Lerp(from, to, i / (float)frames), from == to ? TouchPhase.Stationary : TouchPhase.Moved);
            Engine.Frame();
        }
        Input.AddTouch(0, to, TouchPhase.Ended);
    }

    // What a scene's button does: calls TYPE.METHOD (or TYPE[i].METHOD, TYPE[objectname].METHOD) on the loaded scene's component.
    // A UI control alone is used as a finger would: Button[name] clicked, Toggle[name] flipped, Slider[name] V set, InputField[name] TEXT typed.
    void Press(string target, string[] args)
    {
        string[] parts = target.Split('.');
        string typeName = parts[0], at = "0";
        if (typeName.EndsWith("]"))
        {
            at = typeName.Substring(typeName.IndexOf('[') + 1).TrimEnd(']');
            typeName = typeName.Substring(0, typeName.IndexOf('['));
        }
        Component component = int.TryParse(at, out int index) ? Find(typeName, index) : Find(typeName, 0, at);
        if (component == null) { output.WriteLine("no " + target.Split('.')[0] + " in the scene"); return; }
        if (parts.Length == 1) { Use(component, args); return; }
        MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
        if (method == null) { output.WriteLine("no method " + target + " taking " + args.Length + " argument(s)"); return; }
        object[] values = method.GetParameters().Select((p, i) => p.ParameterType == typeof(string) ? args[i]
            : p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, args[i]) : Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        object result = method.Invoke(component, values);
        if (result is IEnumerator routine) ((MonoBehaviour)component).StartCoroutine(routine);
    }

    void Use(Component control, string[] args)
    {
        if (control is Selectable s && !s.interactable) { output.WriteLine(control.name + " is not interactable"); return; }
        switch (control)
        {
            case Button button: button.onClick.Invoke(); break;
            case Toggle toggle: toggle.isOn = !toggle.isOn; break;
            case Slider slider: slider.value = float.Parse(args[0], CultureInfo.InvariantCulture); break;
            case InputField field: field.text = string.Join(" ", args); break;
            default: output.WriteLine(control.GetType().Name + " is not a control"); break;
        }
    }

    // The texts the active scene shows, and its name. A row (an instantiated object with a game component, e.g. a store
    // row) is one line named as press names it, with its texts and usable buttons.
    void Show()
    {
        output.WriteLine("scene: " + Engine.loadedScene + "   gold: " + core.profile.gold);
        var lines = new List<string>();
        var rows = new Dictionary<GameObject, int>();
        foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy))
        {
            GameObject row = Row(g);
            var parts = g.GetComponents<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text)).Select(t => t.text.Replace("\n", " | "))
                .Concat(g.GetComponents<Slider>().Select(c => c.value.ToString(CultureInfo.InvariantCulture)))
                .Concat(g.GetComponents<Toggle>().Select(c => c.isOn ? "on" : "off")).ToList();
            if (row != null && g != row) parts.AddRange(g.GetComponents<Button>().Where(b => b.interactable).Select(b => "[" + g.name + "]"));
            if (parts.Count == 0) continue;
            if (row == null) { lines.AddRange(parts.Select(p => g.name + ": " + p)); continue; }
            if (!rows.TryGetValue(row, out int at)) { rows[row] = at = lines.Count; lines.Add(RowName(row) + ":"); }
            lines[at] += " " + string.Join(" | ", parts);
        }
        foreach (string line in lines) output.WriteLine(line);
    }

    static GameObject Row(GameObject g)
    {
        for (Transform t = g.transform; t != null; t = t.parent)
            if (t.name.EndsWith("(Clone)") && t.GetComponents<MonoBehaviour>().Any(b => b.GetType().Assembly == typeof(GameCore).Assembly)) return t.gameObject;
        return null;
    }

    string RowName(GameObject row)
    {
        Type type = row.GetComponents<MonoBehaviour>().First(b => b.GetType().Assembly == typeof(GameCore).Assembly).GetType();
        int i = 0;
        while (Find(type.Name, i) is Component c && c.gameObject != row) i++;
        return type.Name + "[" + i + "]";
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

// The Level scene's level-up animation: the LevelBar's "LevelUp" trigger plays the state "Level-LevelUp" (2 s, real time),
// whose animation events call SetLevel at its start and RaiseLevel after 1 s.
public class LevelUpClip : MonoBehaviour
{
    public LevelBar bar;
    float time = -1f;

    void Update()
    {
        if (bar.animator.GetBool("LevelUp"))
        {
            bar.animator.ResetTrigger("LevelUp");
            bar.animator.Play("Level-LevelUp");
            time = 0f;
            bar.SetLevel();
        }
        if (time < 0f) return;
        time += Time.unscaledDeltaTime;
        if (time >= 1f && time - Time.unscaledDeltaTime < 1f) bar.RaiseLevel();
        if (time >= 2f) { bar.animator.Play("Level-Idle"); time = -1f; }
    }
}
