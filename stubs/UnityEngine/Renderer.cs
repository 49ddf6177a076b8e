// Stand-in for the Unity engine (UnityEngine.dll): renderers hold their state; only visibility to the camera is worked out.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] mats;
        [NonSerialized] internal bool visible;
        [NonSerialized] bool ownMaterials;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool isVisible => visible;

        public Material sharedMaterial { get => sharedMaterials[0]; set => mats = new[] { value }; }
        public Material[] sharedMaterials
        {
            get => mats ?? (mats = new[] { new Material(Shader.Find("Sprites-Default")) });
            set => mats = value;
        }
        // .material(s) gives this renderer its own copies, as in Unity.
        public Material material { get => materials[0]; set => mats = new[] { value }; }
        public Material[] materials
        {
            get
            {
                if (!ownMaterials) { mats = sharedMaterials.Select(m => m == null ? null : new Material(m)).ToArray(); ownMaterials = true; }
                return mats;
            }
            set => mats = value;
        }
        /// <summary>
        /// Centred on the position with the world scale as its size. Unity's bounds enclose the
        /// rendered sprite or mesh.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);

        // OnBecameVisible / OnBecameInvisible when a renderer's position enters or leaves the first live camera's view.
        internal static void CheckVisibility()
        {
            Camera cam = Camera.Live().FirstOrDefault();
            if (cam == null) return;
            Bounds view = cam.view;
            foreach (Renderer r in Engine.components.OfType<Renderer>().ToList())
            {
                if (r.destroyed) continue;
                Vector3 p = r.transform.position;
                // Only the position point is tested. Unity's isVisible counts the renderer's
                // bounds against every camera, the editor's scene view included.
                bool seen = r.enabled && r.go.activeInHierarchy && r.go.inScene && view.Contains(new Vector3(p.x, p.y, 0f));
                if (seen == r.visible) continue;
                r.visible = seen;
                if (r.enabled && r.go.activeInHierarchy) Engine.SendToObject(r.go, seen ? "OnBecameVisible" : "OnBecameInvisible", null, false);
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Gradient colorGradient { get; set; } = new Gradient();
        public bool autodestruct { get; set; }
    }
}
