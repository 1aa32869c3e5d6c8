// Stand-in for the Unity engine: the player loop the host program drives (frames, messages, coroutines, invokes, cloning).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static int frame;
        static readonly List<GameObject> s_live = new List<GameObject>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string name, float due)> s_invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<AsyncOperation> s_loads = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<Type, List<FieldInfo>> s_fields = new Dictionary<Type, List<FieldInfo>>();
        const BindingFlags c_declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static IEnumerable<GameObject> Roots => s_live.Where(g => g.transform.parent is null).ToList();

        /// <summary>
        /// Unity's loop follows real time. This one runs a fixed count of frames, seconds / 0.02
        /// rounded, and at least one: Run(0.1) gives 5 frames and Run(0) gives 1.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int i = Math.Max(1, (int)Math.Round(seconds / 0.02)); i > 0; i--)
                Frame();
        }

        public static void Reset()
        {
            foreach (GameObject g in s_live.ToArray())
                Destroy(g);
            s_coroutines.Clear();
            s_invokes.Clear();
            s_loads.Clear();
            frame = 0;
            Resources.ClearCache();
        }

        public static void ContextMenu(MonoBehaviour target, string item)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(c_declared).FirstOrDefault(x => x.GetCustomAttributes<ContextMenuAttribute>().Any(a => a.menuItem == item));
                if (m != null)
                {
                    Exec(target, m, null);
                    return;
                }
            }
            throw new ArgumentException("No [ContextMenu(\"" + item + "\")] on " + target.GetType().Name);
        }

        /// <summary>
        /// Unlike Unity's frame, this one sends only Start and Update to behaviours; FixedUpdate
        /// and LateUpdate never run.
        /// </summary>
        static void Frame()
        {
            frame++;
            foreach (AsyncOperation op in s_loads)
            {
                // Each load advances a fixed quarter per frame, whatever is loading, where Unity's
                // progress follows the real load.
                op.progress = Math.Min(1f, op.progress + 0.25f);
                op.isDone = op.progress >= 1f;
            }
            s_loads.RemoveAll(op => op.isDone);
            foreach (MonoBehaviour mb in Enabled())
            {
                if (mb.enabledMsg && !mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in Enabled())
            {
                if (mb.enabledMsg && mb.started)
                    Call(mb, "Update");
            }
            foreach (var inv in s_invokes.Where(i => i.due <= Time.time + 1e-4f).ToList())
            {
                if (s_invokes.Remove(inv))
                    Call(inv.owner, inv.name);
            }
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (!co.done && Ready(co))
                    Step(co);
            }
            s_coroutines.RemoveAll(c => c.done);
        }

        static List<MonoBehaviour> Enabled() => s_live.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(mb => mb.enabledMsg).ToList();

        internal static void Register(GameObject go)
        {
            go.live = true;
            s_live.Add(go);
        }

        internal static AsyncOperation Load()
        {
            s_loads.Add(new AsyncOperation());
            return s_loads[s_loads.Count - 1];
        }

        // Brings the messages of go and its descendants in line with their state; calling it again does nothing.
        internal static void Sync(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                SyncComponent(c);
            foreach (Transform child in go.transform.children.ToArray())
                Sync(child.gameObject);
        }

        internal static void SyncComponent(Component c)
        {
            if (!(c is MonoBehaviour mb))
                return;
            if (On(mb) && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (On(mb) && !mb.enabledMsg)
            {
                mb.enabledMsg = true;
                Call(mb, "OnEnable");
            }
            else if (!On(mb) && mb.enabledMsg)
            {
                mb.enabledMsg = false;
                StopCoroutines(mb, null);
                Call(mb, "OnDisable");
            }
        }

        static bool On(MonoBehaviour mb) => !mb.destroyed && mb.gameObject.live && mb.gameObject.activeInHierarchy;

        // A message is found by name, public or private, anywhere in the class hierarchy.
        internal static MethodInfo Method(Type type, string name, int argc)
        {
            if (!s_methods.TryGetValue((type, name, argc), out MethodInfo found))
            {
                for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    found = t.GetMethods(c_declared).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argc);
                s_methods[(type, name, argc)] = found;
            }
            return found;
        }

        // Calls a parameterless message; false when the type has none.
        internal static bool Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Method(mb.GetType(), name, 0);
            if (m != null && !mb.destroyed && Exec(mb, m, null) is IEnumerator routine)
                StartCoroutine(mb, routine, null);
            return m != null;
        }

        // Game code's exceptions are printed, as the engine's console does, and the caller goes on.
        internal static object Exec(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
                return null;
            }
        }

        internal static void SendMessage(GameObject go, string name)
        {
            bool received = false;
            if (go.live && go.activeInHierarchy)
            {
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                    received |= Call(mb, name);
            }
            if (!received)
                Debug.Log("SendMessage " + name + " has no receiver!");
        }

        internal static void Invoke(MonoBehaviour owner, string name, float time)
        {
            if (!owner.destroyed)
                s_invokes.Add((owner, name, Time.time + time));
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name) => s_invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && i.name == name);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string name, object value)
        {
            MethodInfo m = Method(owner.GetType(), name, 1) ?? Method(owner.GetType(), name, 0);
            if (m == null)
                Debug.Log("Coroutine '" + name + "' couldn't be started!");
            else if (Exec(owner, m, m.GetParameters().Length == 1 ? new[] { value } : null) is IEnumerator routine)
                return StartCoroutine(owner, routine, name);
            return null;
        }

        // As in Unity, the routine runs at once up to its first yield.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            // A null routine gets the inactive-object log here, where Unity throws
            // NullReferenceException.
            if (routine == null || !On(owner))
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, routine = routine, name = name };
            Step(co);
            if (!co.done)
                s_coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine co in s_coroutines.Where(c => ReferenceEquals(c.owner, owner) && (name == null || c.name == name)))
                co.done = true;
        }

        static bool Ready(Coroutine co)
        {
            if (frame < co.frame || Time.time < co.at - 1e-4f)
                return false;
            if (co.waitFor is AsyncOperation op)
                return op.isDone;
            return !(co.waitFor is Coroutine inner) || inner.done;
        }

        // Runs the routine up to its next yield and keeps what it waits for (null or a number: the next frame).
        static void Step(Coroutine co)
        {
            bool more = false;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            co.done |= !more;
            object y = more ? co.routine.Current : null;
            co.frame = frame + 1;
            co.at = y is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            co.waitFor = y is IEnumerator nested ? StartCoroutine(co.owner, nested, null) : y is AsyncOperation || y is Coroutine ? y : null;
        }

        /// <summary>
        /// Unity delays Destroy until the end of the frame. Here the object, its children and
        /// components go at once, as with DestroyImmediate, and OnDisable and OnDestroy run before
        /// this returns.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            // Unity logs an error when asked to destroy a Transform; this returns without one.
            if (obj is null || obj.destroyed || obj is Transform)
                return;
            if (obj is GameObject go)
            {
                List<GameObject> all = Tree(go);
                all.ForEach(g => g.live = false);
                Sync(go);
                foreach (MonoBehaviour mb in all.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(mb => mb.awoken).ToList())
                    Call(mb, "OnDestroy");
                foreach (GameObject g in all)
                {
                    g.destroyed = true;
                    g.components.ForEach(Forget);
                    s_live.Remove(g);
                }
                go.transform.Attach(null);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.enabledMsg)
                    {
                        mb.enabledMsg = false;
                        Call(mb, "OnDisable");
                    }
                    if (mb.awoken)
                        Call(mb, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                Forget(c);
            }
            else
                obj.destroyed = true;
        }

        // go and its descendants, parents first.
        internal static List<GameObject> Tree(GameObject go) => go.transform.children.SelectMany(c => Tree(c.gameObject)).Prepend(go).ToList();

        static void Forget(Component c)
        {
            c.destroyed = true;
            c.enabledMsg = false;
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, null);
                s_invokes.RemoveAll(i => ReferenceEquals(i.owner, mb));
            }
        }

        internal static Object Instantiate(Object original)
        {
            if (original is null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component sc ? sc.gameObject : original as GameObject;
            if (source is null)
                return original.Clone();
            Dictionary<object, object> map = new Dictionary<object, object>();
            List<GameObject> made = new List<GameObject>();
            GameObject root = CloneTree(source, null, map, made);
            root.name = source.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)).ToList())
                Remap(c, map);
            made.ForEach(Register);
            Sync(root);
            return original is Component ? (Object)map[original] : root;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map, List<GameObject> made)
        {
            GameObject go = new GameObject(source.name, false) { placeholder = source.placeholder };
            go.SetActiveRaw(source.activeSelf);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.Attach(parent);
            map[source] = go;
            map[source.transform] = go.transform;
            made.Add(go);
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component copy = (Component)c.Clone();
                copy.gameObject = go;
                copy.awoken = copy.started = copy.enabledMsg = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, go.transform, map, made);
            return go;
        }

        // Points each reference into the source hierarchy at its clone; lists and arrays get their own copies.
        static void Remap(Component c, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                object value = f.GetValue(c);
                Type ft = f.FieldType;
                if (value is IList list && ListElement(ft) != null)
                {
                    IList copy = ft.IsArray ? (IList)((Array)list).Clone() : (IList)Activator.CreateInstance(ft, list);
                    for (int i = 0; i < copy.Count; i++)
                    {
                        if (copy[i] != null && map.TryGetValue(copy[i], out object mapped))
                            copy[i] = mapped;
                    }
                    f.SetValue(c, copy);
                }
                else if (value != null && map.TryGetValue(value, out object mapped))
                    f.SetValue(c, mapped);
            }
        }

        // The element type of a T[] or List<T>, else null.
        internal static Type ListElement(Type t) => t.IsArray ? t.GetElementType()
            : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        static List<FieldInfo> Fields(Type type)
        {
            if (!s_fields.TryGetValue(type, out List<FieldInfo> fields))
            {
                fields = new List<FieldInfo>();
                for (Type t = type; t != typeof(Object); t = t.BaseType)
                    fields.AddRange(t.GetFields(c_declared));
                s_fields[type] = fields;
            }
            return fields;
        }
    }
}
