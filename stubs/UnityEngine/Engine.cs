// Stand-in for the game engine's player loop: scene and prefab registration for the host, the
// life cycle (Awake/OnEnable held back while something is built, Start before the first Update),
// a frame (Starts, triggers, pointer, Update, Invokes and coroutines, LateUpdate, destroys),
// game time, and the pointer, touch and key input that the host feeds in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every Step advances game time by exactly this much, whereas Unity's frame time varies
        /// with real time.
        /// </summary>
        public const float FrameTime = 0.02f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<string, PrefabAsset> prefabs = new Dictionary<string, PrefabAsset>();
        static readonly List<(Object target, float due)> destroyQueue = new List<(Object, float)>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static int buildDepth, nextOrder, pendingLevel = -1;

        class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }

        public static float time { get; private set; }
        public static int loadedLevel { get; private set; } = -1;
        public static bool quitRequested { get; internal set; }
        /// <summary>Exceptions thrown by the game's scripts, which the engine logs and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        static Engine() { CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture; CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; }

        // ---- registration (the host's part) ----
        public static void RegisterScene(int index, Action build) { scenes[index] = build; }
        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = new PrefabAsset(path, build); }
        internal static PrefabAsset Prefab(string path) { prefabs.TryGetValue(path, out var p); return p; }

        /// <summary>Clears the world, the clock, the input and the held item, as a fresh start of the player.</summary>
        public static void Reset()
        {
            Clear();
            errors.Clear();
            time = 0; pendingLevel = -1; loadedLevel = -1; quitRequested = false;
            Input.Reset(); Pointer.Reset(); global::UIItemSlot.heldItem = null;
        }

        /// <summary>Replaces the world with scene index, built by the host's registered code.</summary>
        public static void LoadScene(int index)
        {
            Clear();
            Pointer.Reset();
            loadedLevel = index;
            Build(scenes[index]);
        }
        static void Clear()
        {
            // Loading a scene marks everything destroyed without sending OnDisable or OnDestroy,
            // which Unity sends to each behaviour it destroys.
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); pendingAwake.Clear(); destroyQueue.Clear();
            invokes.Clear(); coroutines.Clear(); touching.Clear();
        }
        internal static void RequestLevel(int index) { pendingLevel = index; }

        public static IEnumerable<GameObject> AllObjects() { return Alive().ToList(); }
        /// <summary>The live objects without a copy, for lookups that change nothing.</summary>
        internal static IEnumerable<GameObject> Alive() { return objects.Where(g => !g.destroyed); }
        public static IEnumerable<GameObject> Roots() { return AllObjects().Where(g => g.transform.parent == null); }

        internal static int NextOrder() { return nextOrder++; }
        internal static void Register(GameObject g) { objects.Add(g); }

        // ---- life cycle ----
        public static void Build(Action build)
        {
            buildDepth++;
            try { build(); }
            finally { buildDepth--; }
            // Awake and OnEnable of behaviours added while a build runs wait until the outermost
            // build ends, unlike Unity, where adding a component to an active object or
            // instantiating one calls Awake at once.
            if (buildDepth == 0)
            {
                var list = pendingAwake.ToList();
                pendingAwake.Clear();
                foreach (var b in list) if (!b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            var b = c as MonoBehaviour;
            if (b == null) return;
            b.order = NextOrder();
            behaviours.Add(b);
            if (buildDepth > 0) pendingAwake.Add(b);
            else if (b.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
        }
        internal static void Enable(MonoBehaviour b) { if (b.awoken) Call(b, "OnEnable", null); else if (buildDepth == 0) Wake(b); }

        internal static void ActiveChanged(GameObject g, bool was)
        {
            // Nothing is sent here when an object goes inactive, whereas Unity calls OnDisable on
            // its enabled behaviours.
            if (was || !g.activeInHierarchy) return;
            foreach (var node in Subtree(g))
                if (node.activeInHierarchy)
                    foreach (var b in node.components.OfType<MonoBehaviour>().ToList())
                        if (!b.destroyed && !pendingAwake.Contains(b)) Wake(b);
        }

        static IEnumerable<GameObject> Subtree(GameObject g)
        {
            yield return g;
            foreach (var c in g.transform.children.ToList()) foreach (var x in Subtree(c.gameObject)) yield return x;
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo FindMethod(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                    .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methodCache[(type, name)] = found;
        }

        /// <summary>Calls a message on one behaviour, as the engine does: private methods too, an argument
        /// only where the method takes one, and a method returning IEnumerator started as a coroutine.</summary>
        public static object Call(MonoBehaviour b, string name, object arg)
        {
            var m = FindMethod(b.GetType(), name);
            if (m == null || b.destroyed) return null;
            object result;
            try { result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e)
            {
                // As the engine does, a script's exception is logged and the frame goes on.
                errors.Add(e.InnerException);
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
            return result;
        }
        static void Broadcast(GameObject g, string name, object arg)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) if (Live(b)) Call(b, name, arg);
        }

        // ---- Invoke, coroutines, Destroy ----
        internal static void AddInvoke(MonoBehaviour b, string method, float delay, float repeat)
        {
            invokes.Add(new Invocation { owner = b, method = method, due = time + delay, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour b, string method)
        {
            invokes.RemoveAll(i => i.owner == (object)b && (method == null || i.method == method));
        }
        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            var co = new Coroutine(b, routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }
        static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                if (!top.MoveNext()) { co.stack.Pop(); continue; }
                var y = top.Current;
                // Any yielded object that is not a WaitForSeconds, a WWW or an IEnumerator resumes
                // after one frame, whereas Unity gives some special yield instructions their own
                // timing.
                if (y is WaitForSeconds w) co.resumeAt = time + w.seconds;
                else if (y is WWW www) co.waitFor = www;
                else if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                else co.resumeAt = time + FrameTime;
                return;
            }
            coroutines.Remove(co);
        }
        internal static void ScheduleDestroy(Object o, float delay) { destroyQueue.Add((o, time + delay)); }

        static void DestroyNow(Object o)
        {
            // Destroying here only marks and unlinks objects, with no OnDisable or OnDestroy
            // message, both of which Unity sends to each destroyed behaviour.
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var node in Subtree(g).ToList())
                {
                    node.destroyed = true;
                    foreach (var c in node.components) c.destroyed = true;
                    objects.Remove(node);
                }
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                behaviours.RemoveAll(b => b.destroyed);
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb) behaviours.Remove(mb);
            }
            else o.destroyed = true;
        }

        // ---- the frame ----
        public static void Step()
        {
            Pointer.BeginFrame();
            for (bool again = true; again;)
            {
                again = false;
                foreach (var b in behaviours.ToList())
                    if (!b.started && b.awoken && Live(b)) { b.started = true; again = true; Call(b, "Start", null); }
            }
            // A frame sends no FixedUpdate, and overlaps are tested once per frame rather than on
            // Unity's fixed physics step.
            Triggers();
            Pointer.Dispatch();
            foreach (var b in behaviours.ToList()) if (b.started && Live(b)) Call(b, "Update", null);
            foreach (var i in invokes.Where(i => i.due <= time + FrameTime / 2).ToList())
            {
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
                Call(i.owner, i.method, null);
            }
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                if (co.waitFor != null) { if (!co.waitFor.isDone) continue; co.waitFor = null; }
                else if (co.resumeAt > time + FrameTime / 2) continue;
                Advance(co);
            }
            foreach (var b in behaviours.ToList()) if (b.started && Live(b)) Call(b, "LateUpdate", null);
            foreach (var d in destroyQueue.Where(d => d.due <= time + FrameTime / 2).ToList())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.target);
            }
            Pointer.EndFrame();
            Input.EndFrame();
            time += FrameTime;
            if (pendingLevel >= 0) { int level = pendingLevel; pendingLevel = -1; LoadScene(level); }
        }

        /// <summary>Runs frames for that much game time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames && !quitRequested; i++) Step();
        }

        static void Triggers()
        {
            var colliders = objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            var before = touching;
            touching = now;
            foreach (var p in before.Where(p => !now.Contains(p)).ToList())
            {
                if (p.Item1.destroyed || p.Item2.destroyed) continue;
                Broadcast(p.Item1.gameObject, "OnTriggerExit2D", p.Item2);
                Broadcast(p.Item2.gameObject, "OnTriggerExit2D", p.Item1);
            }
            foreach (var p in now.OrderBy(p => p.Item1.gameObject.order).ThenBy(p => p.Item2.gameObject.order))
            {
                string message = before.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Broadcast(p.Item1.gameObject, message, p.Item2);
                Broadcast(p.Item2.gameObject, message, p.Item1);
            }
        }

        /// <summary>The topmost active enabled 2D collider at a world point (sorting order, then the newest).</summary>
        public static Collider2D ColliderAt(Vector2 point, bool forRaycast)
        {
            return objects.Where(g => g.activeInHierarchy && !(forRaycast && g.layer == 2))
                .SelectMany(g => g.components.OfType<Collider2D>())
                .Where(c => c.enabled && !c.destroyed && c.Contains(point))
                .OrderByDescending(c => c.GetComponent<Renderer>() is Renderer r ? r.sortingOrder : 0)
                .ThenByDescending(c => c.gameObject.order).FirstOrDefault();
        }

        // ---- pointer: one mouse that is also one touch, and UI widget events; as in the engine, a
        // pressed widget's collider also gets OnMouseDown ----
        public static class Pointer
        {
            internal static Vector2 position, lastPosition, pressPosition;
            internal static bool held, down, up, pendingDown, pendingUp, dragged;
            static Vector2 pendingPosition; static bool pendingMove;
            static GameObject pendingTarget, worldTarget, widgetTarget, selected;
            internal static int pinchFrames; internal static float pinchPixels;

            internal static void Reset() { held = down = up = pendingDown = pendingUp = pendingMove = false; worldTarget = widgetTarget = selected = pendingTarget = null; pinchFrames = 0; }

            /// <summary>Presses at a screen point; target names the widget or object pressed (null: hit test the world).</summary>
            public static void Press(Vector2 screen, GameObject target) { pendingDown = true; pendingPosition = screen; pendingMove = true; pendingTarget = target; }
            public static void Move(Vector2 screen) { pendingPosition = screen; pendingMove = true; }
            public static void Release() { pendingUp = true; }
            public static void Pinch(float pixels) { pinchFrames = 2; pinchPixels = pixels; }

            internal static void BeginFrame()
            {
                lastPosition = position;
                if (pendingMove) { position = pendingPosition; pendingMove = false; }
                if (pendingDown) { down = held = true; pendingDown = false; pressPosition = position; lastPosition = position; dragged = false; }
                else if (pendingUp && held) { up = true; held = false; pendingUp = false; }
                if ((position - pressPosition).magnitude > 10) dragged = true;
            }
            internal static void EndFrame() { down = up = false; if (pinchFrames > 0) pinchFrames--; }

            static void SetTouch()
            {
                UICamera.currentTouch.pos = position;
                var ui = UICamera.Find();
                UICamera.currentCamera = ui != null ? ui : Camera.main;
            }

            internal static void Dispatch()
            {
                if (down)
                {
                    var target = pendingTarget;
                    pendingTarget = null;
                    if (target == null)
                    {
                        var cam = Camera.main;
                        if (cam != null) { var hit = ColliderAt(cam.ScreenToWorldPoint(position), false); if (hit != null) target = hit.gameObject; }
                    }
                    bool widget = target != null && target.GetComponent<Collider>() != null;
                    SetTouch();
                    bool newlySelected = widget && selected != target;
                    if (selected != null && selected != target) Broadcast(selected, "OnSelect", false);
                    selected = widget ? target : null;
                    if (widget) { widgetTarget = target; Broadcast(target, "OnPress", true); if (newlySelected) Broadcast(target, "OnSelect", true); Broadcast(target, "OnMouseDown", null); }
                    else if (target != null) { worldTarget = target; Broadcast(target, "OnMouseDown", null); }
                    return;
                }
                if (held)
                {
                    SetTouch();
                    if (widgetTarget != null && position != lastPosition) Broadcast(widgetTarget, "OnDrag", position - lastPosition);
                    if (worldTarget != null) Broadcast(worldTarget, "OnMouseDrag", null);
                }
                if (up)
                {
                    SetTouch();
                    if (widgetTarget != null)
                    {
                        Broadcast(widgetTarget, "OnPress", false);
                        if (!dragged) Broadcast(widgetTarget, "OnClick", null);
                    }
                    if (worldTarget != null) Broadcast(worldTarget, "OnMouseUp", null);
                    widgetTarget = worldTarget = null;
                }
            }
        }
    }
}
