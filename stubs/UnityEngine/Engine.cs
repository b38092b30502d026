// Stand-in for the Unity engine: the player loop (messages, coroutines, time), scene loading and cloning.
// The Player and the tests drive it; nothing of the app calls it.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        private static readonly ConcurrentQueue<Action> MainThread = new ConcurrentQueue<Action>();
        private static readonly List<(float at, Action action)> Timers = new List<(float, Action)>();
        private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();
        private static bool _loading;

        /// <summary>Exceptions thrown by the app's messages and routines; the engine logs them and goes on, as Unity does.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static IEnumerable<GameObject> AllObjects => Objects.ToList();
        internal static IEnumerable<Component> AllComponents() => Objects.ToList().SelectMany(o => o.Components);

        /// <summary>Destroys everything and restarts the clock: a fresh player.</summary>
        public static void Reset()
        {
            foreach (var o in Objects.ToList()) if (o.transform.parent == null) o.DestroyTree();
            Objects.Clear();
            Behaviours.Clear();
            Coroutines.Clear();
            while (MainThread.TryDequeue(out _)) { }
            Timers.Clear();
            Android.Permission.Reset();
            Errors.Clear();
            Input.Reset();
            Time.Reset();
        }

        /// <summary>Runs an action on the main thread at the start of the next frame (safe from any thread).</summary>
        public static void Post(Action action) => MainThread.Enqueue(action);

        /// <summary>Runs an action after a delay on the frame clock.</summary>
        public static void After(float seconds, Action action) => Timers.Add((Time.time + seconds, action));

        #region Frames
        /// <summary>One frame: main-thread work, timers, Start, Update, coroutines, LateUpdate.</summary>
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            while (MainThread.TryDequeue(out var action)) Guard(action);
            foreach (var timer in Timers.Where(t => t.at <= Time.time).ToList())
            {
                Timers.Remove(timer);
                Guard(timer.action);
            }
            foreach (var mb in Behaviours.ToList())
            {
                if (mb.started || !mb || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                if (Send(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine);
            }
            foreach (var mb in Behaviours.ToList()) if (mb.started && mb && mb.isActiveAndEnabled) Send(mb, "Update");
            foreach (var co in Coroutines.ToList()) if (!co.done && co.lastStepFrame < Time.frameCount && Ready(co, false)) Step(co);
            foreach (var mb in Behaviours.ToList()) if (mb.started && mb && mb.isActiveAndEnabled) Send(mb, "LateUpdate");
            foreach (var co in Coroutines.ToList()) if (!co.done && co.waitingFor is WaitForEndOfFrame) Step(co);
            Coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Runs frames of the given length until the clock has moved on by the given time.</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            float end = Time.time + seconds;
            do Frame(frame); while (Time.time < end - 1e-4f);
        }

        public static bool HasPendingWork => !MainThread.IsEmpty || Timers.Count > 0 || Coroutines.Any(c => !c.done);

        /// <summary>Sends an application message (OnApplicationFocus, OnApplicationPause, OnApplicationQuit) to every behaviour.</summary>
        public static void SendToAll(string message, params object[] args)
        {
            foreach (var mb in Behaviours.ToList()) if (mb && mb.gameObject.activeInHierarchy) Send(mb, message, args);
        }

        internal static object Send(MonoBehaviour mb, string message, params object[] args)
        {
            var type = mb.GetType();
            if (!Messages.TryGetValue((type, message), out var method))
            {
                for (var t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                Messages[(type, message)] = method;
            }
            if (method == null) return null;
            try
            {
                return method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        private static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Report(e); }
        }

        private static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogException(e);
        }
        #endregion

        #region Lifecycle
        internal static void Register(GameObject go) => Objects.Add(go);
        internal static void Unregister(GameObject go) => Objects.Remove(go);

        internal static void Awaken(MonoBehaviour mb)
        {
            if (_loading || mb.awoken) return;
            mb.awoken = true;
            Behaviours.Add(mb);
            Send(mb, "Awake");
            if (mb && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            foreach (var mb in go.GetComponentsInChildren<MonoBehaviour>())
            {
                if (!mb.awoken) Awaken(mb);
                else if (mb.enabled) Send(mb, "OnEnable");
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var mb in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
                StopAllCoroutines(mb);
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
        {
            if (!mb.awoken) Awaken(mb);
            else Send(mb, enabled ? "OnEnable" : "OnDisable");
        }

        internal static void Kill(MonoBehaviour mb)
        {
            if (mb.awoken)
            {
                if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
                Send(mb, "OnDestroy");
            }
            StopAllCoroutines(mb);
            Behaviours.Remove(mb);
        }
        #endregion

        #region Coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, routine = routine };
            co.stack.Push(routine);
            Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co) { if (co != null) co.done = true; }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine) => Coroutines.Where(c => c.owner == owner && c.routine == routine).ToList().ForEach(c => c.done = true);
        internal static void StopAllCoroutines(MonoBehaviour owner) => Coroutines.Where(c => ReferenceEquals(c.owner, owner)).ToList().ForEach(c => c.done = true);

        private static bool Ready(Coroutine co, bool endOfFrame)
        {
            switch (co.waitingFor)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= co.resumeAt;
                case WaitForEndOfFrame _: return endOfFrame;
                case CustomYieldInstruction c: return !c.keepWaiting;
                case Coroutine inner: return inner.done;
                case AsyncOperation op: return op.isDone;
                // A yielded Task holds the coroutine until the task completes. Unity has no such
                // case: it treats a Task like any other unknown yield and resumes on the next
                // frame.
                case System.Threading.Tasks.Task task: return task.IsCompleted;
                default: return true;
            }
        }

        private static void Step(Coroutine co)
        {
            co.lastStepFrame = Time.frameCount;
            co.waitingFor = null;
            while (!co.done)
            {
                if (!co.owner)
                {
                    co.done = true;
                    return;
                }
                var top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    co.done = true;
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                var current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    co.stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds wait) co.resumeAt = Time.time + wait.seconds;
                co.waitingFor = current;
                if (current is CustomYieldInstruction custom && !custom.keepWaiting) continue;
                if (current is Coroutine inner && inner.done) continue;
                if (current is AsyncOperation op && op.isDone) continue;
                return;
            }
        }
        #endregion

        #region Scene loading
        /// <summary>
        /// Makes a scene's root objects from their component types and fills every serialized field of an engine
        /// object type that is still null, as the saved scene would; then Awake and OnEnable run.
        /// </summary>
        public static T[] LoadScene<T>(params Type[] roots) where T : class => LoadScene(roots).OfType<T>().ToArray();

        public static Component[] LoadScene(params Type[] roots)
        {
            _loading = true;
            var made = new List<Component>();
            var queue = new Queue<Component>();
            try
            {
                foreach (var type in roots)
                {
                    var c = new GameObject(type.Name).AddComponent(type);
                    made.Add(c);
                    queue.Enqueue(c);
                }
                while (queue.Count > 0)
                {
                    var owner = queue.Dequeue();
                    foreach (var field in SerializedFields(owner.GetType()))
                    {
                        if (field.GetValue(owner) is Object existing && existing) continue;
                        var value = Make(field, owner, made, queue);
                        if (value != null) field.SetValue(owner, value);
                    }
                }
            }
            finally
            {
                _loading = false;
            }
            foreach (var c in made) if (c is MonoBehaviour mb && mb.gameObject.activeInHierarchy) Awaken(mb);
            return made.Where(c => c.transform.parent == null).ToArray();
        }

        private static object Make(FieldInfo field, Component owner, List<Component> made, Queue<Component> queue)
        {
            var type = field.FieldType;
            if (type == typeof(GameObject)) return new GameObject(field.Name) { transform = { parent = owner.transform } };
            if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D(1, 1) { name = field.Name };
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) return null;
            // A reference to an object of the owner's own chain (the state machine it belongs to) is that object.
            if (typeof(MonoBehaviour).IsAssignableFrom(type))
                for (var t = owner.transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent(type) is Component up) return up;
            var go = new GameObject(field.Name);
            // A prefab is an asset, not a scene object: it stays inactive and is only cloned.
            if (field.Name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0) go.SetActive(false);
            else go.transform.SetParent(owner.transform, false);
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            var component = go.AddComponent(type);
            made.Add(component);
            if (component is MonoBehaviour) queue.Enqueue(component);
            return component;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && typeof(Object).IsAssignableFrom(f.FieldType))
                        yield return f;
        }
        #endregion

        #region Cloning
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject go) return CloneTree(go, parent);
            if (original is Component c)
            {
                var copy = CloneTree(c.gameObject, parent);
                int index = c.gameObject.Components.ToList().IndexOf(c);
                return copy.Components[index];
            }
            // Any other kind of object, such as a texture, comes back as the same instance.
            // Unity's Instantiate returns a new copy of it.
            return original;
        }

        private static GameObject CloneTree(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            _loading = true;
            GameObject copy;
            try
            {
                copy = CopyObject(original, parent, map);
                foreach (var pair in map) if (pair.Value is Component comp && !(comp is Transform)) Remap(comp, map);
            }
            finally
            {
                _loading = false;
            }
            copy.name = original.name + "(Clone)";
            if (copy.activeInHierarchy) Activate(copy);
            return copy;
        }

        private static GameObject CopyObject(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
            if (!original.activeSelf) copy.SetActive(false);
            var t = copy.transform;
            var ot = original.transform;
            t.SetParent(parent, false);
            (t.localPosition, t.localRotation, t.localScale) = (ot.localPosition, ot.localRotation, ot.localScale);
            ((RectTransform)t).sizeDelta = ((RectTransform)ot).sizeDelta;
            map[original] = copy;
            map[ot] = t;
            foreach (var c in original.Components.Skip(1))
            {
                // The copy takes every field of the original, including private unserialized ones.
                // A Unity clone takes only serialized fields and leaves the rest at the values its
                // class initializes them to.
                var cc = (Component)c.MemberwiseCopy();
                if (cc is MonoBehaviour mb) (mb.awoken, mb.started) = (false, false);
                copy.AddExisting(cc);
                map[c] = cc;
            }
            foreach (var child in ot.Children.ToList()) CopyObject(child.gameObject, t, map);
            return copy;
        }

        private static void Remap(Component comp, Dictionary<Object, Object> map)
        {
            for (var type = comp.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(comp);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(comp, mapped);
                    else if (value is Events.UnityEventBase) f.SetValue(comp, Activator.CreateInstance(value.GetType()));
                    else if (value is IList list && f.FieldType.IsGenericType) f.SetValue(comp, Activator.CreateInstance(f.FieldType, list));
                }
        }
        #endregion
    }
}
