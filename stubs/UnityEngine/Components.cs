// Stand-in for the game engine's built-in components: renderers and sprites, 2D and 3D colliders,
// the 2D point raycast, Animator, AudioSource and the orthographic Camera with its
// screen/viewport/world mapping. Art is blank: a Sprite is only a name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { public Sprite(string name) { this.name = name; } }
    public class Texture2D : Object { }
    public class Material { public Color color = Color.white; }

    public class Renderer : Component
    {
        public Material material = new Material();
        public int sortingOrder;
    }
    public class SpriteRenderer : Renderer { public Sprite sprite; }

    /// <summary>3D collider; in these scenes it marks a UI widget that takes presses and clicks.</summary>
    public class Collider : Behaviour { }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one; }

    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Only BoxCollider2D overrides these, so any other 2D collider shape is never hit or
        /// overlapped here, unlike Unity, which tests every shape.
        /// </summary>
        internal virtual bool Contains(Vector2 p) { return false; }
        internal virtual bool Overlaps(Collider2D other) { return false; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        void Bounds(out Vector2 min, out Vector2 max)
        {
            var s = transform.lossyScale;
            // The box ignores rotation, unlike Unity's BoxCollider2D, which turns with its
            // transform.
            var half = new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2);
            Vector2 c = transform.position;
            c = c + new Vector2(offset.x * s.x, offset.y * s.y);
            min = c - half; max = c + half;
        }
        internal override bool Contains(Vector2 p)
        {
            Bounds(out var min, out var max);
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
        }
        internal override bool Overlaps(Collider2D other)
        {
            var box = other as BoxCollider2D;
            if (box == null) return false;
            Bounds(out var a0, out var a1); box.Bounds(out var b0, out var b1);
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y;
        }
    }

    public struct RaycastHit2D { public Collider2D collider; }

    public static class Physics2D
    {
        /// <summary>With a zero direction: the collider at the point, leaving out the Ignore Raycast layer.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction is ignored and only the origin point is tested, unlike Unity, which
            // casts along a nonzero direction.
            return new RaycastHit2D { collider = Engine.ColliderAt(origin, true) };
        }
    }

    public class Animator : Behaviour
    {
        public string state = "";
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void Play(string stateName) { state = stateName; }
        /// <summary>
        /// Stores the trigger name as the state, whereas Unity sets a trigger parameter that the
        /// state machine's transitions read.
        /// </summary>
        public void SetTrigger(string name) { state = name; }
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class AudioSource : Behaviour { public bool mute; }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5;
        public float fieldOfView = 60;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                return Engine.Alive().Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        Rect Pixels() { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
        /// <summary>
        /// The mapping is always orthographic and fieldOfView is unused, unlike a Unity camera with
        /// orthographic set to false.
        /// </summary>
        float UnitsPerPixel() { return 2 * orthographicSize / Pixels().height; }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var px = Pixels(); var c = transform.position; float k = UnitsPerPixel();
            return new Vector3(c.x + (p.x - px.x - px.width / 2) * k, c.y + (p.y - px.y - px.height / 2) * k, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var px = Pixels(); var c = transform.position; float k = UnitsPerPixel();
            return new Vector3(px.x + px.width / 2 + (w.x - c.x) / k, px.y + px.height / 2 + (w.y - c.y) / k, w.z - c.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            var px = Pixels();
            return new Vector3(p.x / px.width, p.y / px.height, p.z);
        }
    }
}
