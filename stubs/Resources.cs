// Stand-in for the Unity engine: Resources (text files beside the program, blank placeholder prefabs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A TextAsset load reads Resources/name.json, else name.txt, beside the program. A GameObject
    /// load builds a placeholder prefab holding a blank instance of the MonoBehaviour whose class
    /// name, or whose c_name or Name string constant, equals the name, and caches it per name.
    /// Other asset types give null here, where Unity would load them.
    /// </summary>
    public static class Resources
    {
        const int c_maxDepth = 4;
        const int c_listCount = 8;
        static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();

        public static T Load<T>(string name) where T : Object
        {
            if (typeof(T) == typeof(TextAsset))
            {
                string path = new[] { ".json", ".txt" }.Select(ext => Path.Combine(AppContext.BaseDirectory, "Resources", name + ext)).FirstOrDefault(File.Exists);
                return path == null ? null : (T)(Object)new TextAsset(File.ReadAllText(path)) { name = name };
            }
            if (typeof(T) != typeof(GameObject))
                return null;
            if (!s_prefabs.TryGetValue(name, out GameObject prefab))
            {
                Type type = FindType(name);
                if (type == null)
                    return null;
                prefab = new GameObject(name, false) { placeholder = true };
                AddBlank(prefab, type, 0);
                s_prefabs[name] = prefab;
            }
            return (T)(Object)prefab;
        }

        internal static void ClearCache() => s_prefabs.Clear();

        // Only assemblies that use the engine can hold a MonoBehaviour; one whose types cannot be read is skipped.
        static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types).FirstOrDefault(t => typeof(MonoBehaviour).IsAssignableFrom(t)
            && !t.IsAbstract && !t.ContainsGenericParameters && (t.Name == name || Const(t, "c_name") == name || Const(t, "Name") == name));

        static Type[] Types(Assembly a)
        {
            try
            {
                string engine = typeof(Object).Assembly.GetName().Name;
                return a.GetName().Name == engine || a.GetReferencedAssemblies().Any(r => r.Name == engine) ? a.GetTypes() : Type.EmptyTypes;
            }
            catch (Exception)
            {
                return Type.EmptyTypes;
            }
        }

        static string Const(Type t, string field) => t.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) is FieldInfo f
            && f.IsLiteral ? f.GetRawConstantValue() as string : null;

        // Adds a blank component whose public engine and component fields are filled with blank objects.
        internal static Component AddBlank(GameObject go, Type type, int depth)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = go;
            if (depth <= c_maxDepth)
                Fill(c, depth);
            go.components.Add(c);
            Host.Sync(go);
            return c;
        }

        internal static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name, parent.live) { placeholder = true };
            child.transform.Attach(parent.transform);
            return child;
        }

        /// <summary>
        /// Public writable fields of blankable types get blank objects on placeholder children,
        /// lists and arrays eight each, nesting until depth passes c_maxDepth.
        /// </summary>
        static void Fill(Component c, int depth)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsInitOnly))
            {
                Type ft = f.FieldType;
                Type element = Host.ListElement(ft);
                if (element != null && Blankable(element))
                {
                    IList list = ft.IsArray ? Array.CreateInstance(element, c_listCount) : (IList)Activator.CreateInstance(ft);
                    for (int i = 0; i < c_listCount; i++)
                    {
                        object entry = Blank(element, c.gameObject, f.Name + "[" + i + "]", depth);
                        if (ft.IsArray)
                            list[i] = entry;
                        else
                            list.Add(entry);
                    }
                    f.SetValue(c, list);
                }
                else if (Blankable(ft))
                    f.SetValue(c, Blank(ft, c.gameObject, f.Name, depth));
            }
        }

        static bool Blankable(Type t) => t == typeof(GameObject) || t == typeof(Sprite) || t == typeof(AudioClip)
            || t == typeof(AnimationCurve) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;

        static object Blank(Type t, GameObject parent, string name, int depth)
        {
            if (t == typeof(AnimationCurve))
                return new AnimationCurve();
            if (t == typeof(Sprite) || t == typeof(AudioClip))
            {
                Object asset = (Object)Activator.CreateInstance(t);
                asset.name = name;
                return asset;
            }
            GameObject child = Child(parent, name);
            if (t == typeof(GameObject))
                return child;
            if (t == typeof(Transform))
                return child.transform;
            return AddBlank(child, t, depth + 1);
        }
    }
}
