// Stand-in for the Unity engine (UnityEngine.dll): an orthographic Camera mapping screen pixels to world units.
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public float aspect => (float)Screen.width / Screen.height;

        /// <summary>
        /// When no live camera is tagged MainCamera this falls back to any live camera, whereas
        /// Unity returns null.
        /// </summary>
        public static Camera main => Live().FirstOrDefault(c => c.CompareTag("MainCamera")) ?? Live().FirstOrDefault();
        internal static System.Collections.Generic.IEnumerable<Camera> Live() =>
            Engine.components.OfType<Camera>().Where(c => !c.destroyed && c.en && c.go.activeInHierarchy && c.go.inScene);

        float UnitsPerPixel => 2f * orthographicSize / Screen.height;

        /// <summary>
        /// Ignores the orthographic flag and the camera's rotation, always mapping as an unrotated
        /// orthographic view; Unity uses both.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }

        // What the camera sees, in world units (x and y; z unbounded).
        internal Bounds view => new Bounds(transform.position, new Vector3(2f * orthographicSize * aspect, 2f * orthographicSize, float.MaxValue));
    }
}
