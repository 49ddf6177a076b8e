// Stand-in for the Unity engine (UnityEngine.dll): Input, fed by the host (touches, keys, buttons, mouse) one frame at a time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        BackQuote = 96, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Mouse0 = 323
    }

    public static class Input
    {
        static List<Touch> queued = new List<Touch>(), current = new List<Touch>();
        static HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly HashSet<string> held = new HashSet<string>(), heldNow = new HashSet<string>(), heldBefore = new HashSet<string>();
        static readonly Dictionary<int, Vector2> lastPosition = new Dictionary<int, Vector2>();

        public static Vector3 mousePosition { get; set; }
        public static int touchCount => current.Count;
        public static Touch GetTouch(int index) => current[index];
        public static Touch[] touches => current.ToArray();
        /// <summary>
        /// Reads the same set as GetKeyDown, so a pressed key counts as held for one frame only;
        /// Unity reports it every frame while the key is held down.
        /// </summary>
        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// A key counts as released in the frame right after its one down frame, whatever the host
        /// did; Unity reports the frame the key is actually let go.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetButton(string buttonName) => heldNow.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => heldNow.Contains(buttonName) && !heldBefore.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => !heldNow.Contains(buttonName) && heldBefore.Contains(buttonName);

        // Host-only: queued for the next frame, consumed by it.
        public static void AddTouch(int fingerId, Vector2 position, TouchPhase phase) =>
            queued.Add(new Touch { fingerId = fingerId, position = position, phase = phase, tapCount = 1 });
        public static void PressKey(KeyCode key) => queuedKeys.Add(key);
        public static void SetButton(string buttonName, bool pressed)
        {
            if (pressed) held.Add(buttonName); else held.Remove(buttonName);
        }

        internal static void BeginFrame()
        {
            current = queued;
            queued = new List<Touch>();
            for (int i = 0; i < current.Count; i++)
            {
                Touch t = current[i];
                if (t.phase != TouchPhase.Began && lastPosition.TryGetValue(t.fingerId, out Vector2 last)) t.deltaPosition = t.position - last;
                t.deltaTime = Engine.frameTime;
                current[i] = t;
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) lastPosition.Remove(t.fingerId);
                else lastPosition[t.fingerId] = t.position;
            }
            up = down;
            down = queuedKeys;
            queuedKeys = new HashSet<KeyCode>();
            heldBefore.Clear();
            heldBefore.UnionWith(heldNow);
            heldNow.Clear();
            heldNow.UnionWith(held);
        }

        internal static void Reset()
        {
            queued.Clear();
            current.Clear();
            queuedKeys.Clear();
            down.Clear();
            up.Clear();
            held.Clear();
            heldBefore.Clear();
            heldNow.Clear();
            lastPosition.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
