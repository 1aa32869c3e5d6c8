// The start: does the Unity host's part and no more. It opens the first scene (the loading screen), runs frames
// until the game has loaded, then turns each typed line `Type.Method [args]` into a click on that type's live
// object (or a static call such as Show), runs one second of frames and prints the active panels with their texts.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static readonly Assembly s_game = typeof(UIMain).Assembly;

    static void Main()
    {
        GameObject loading = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(typeof(LoadingGameUI).Name)) as GameObject;
        for (int i = 0; i < 30 && Host.Roots.Contains(loading); i++)
        {
            Host.Run(1f);
        }
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            try
            {
                Execute(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error: " + e.InnerException);
            }
            Host.Run(1f);
            Print();
        }
    }

    static void Execute(string[] words)
    {
        string[] parts = words[0].Split('.');
        Type type = s_game.GetTypes().FirstOrDefault(t => t.Name == parts[0]);
        if (type == null)
        {
            Console.WriteLine("unknown type: " + parts[0]);
            return;
        }
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        string[] args = words.Skip(1).ToArray();
        MethodInfo method = null;
        if (parts.Length > 1)
        {
            method = type.GetMethods(all).FirstOrDefault(m => m.Name == parts[1]
                && m.GetParameters().Length >= args.Length
                && m.GetParameters().Skip(args.Length).All(p => p.IsOptional || !p.ParameterType.IsValueType));
            FieldInfo field = type.GetField(parts[1], BindingFlags.Public | BindingFlags.Static);
            if (method == null && field != null && args.Length == 1)
            {
                // The run's state, set as the run would set it, e.g. `DynamicData.RunScore 12.9`.
                field.SetValue(null, Convert(args[0], field.FieldType));
                return;
            }
            if (method == null)
            {
                Console.WriteLine("unknown method: " + words[0] + " with " + args.Length + " argument(s)");
                return;
            }
        }
        object target = null;
        if (method == null || !method.IsStatic)
        {
            target = Live(type);
            if (target == null)
            {
                Console.WriteLine("no live " + type.Name);
                return;
            }
        }
        if (method != null)
        {
            ParameterInfo[] ps = method.GetParameters();
            object[] values = ps.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.IsOptional ? Type.Missing : null).ToArray();
            object result = method.Invoke(target, values);
            if (method.ReturnType != typeof(void))
            {
                Console.WriteLine("= " + result);
            }
        }
    }

    // The type's live object; a screen or scene object that is not live yet is opened by its name, as its scene or
    // the run would place it; a plain class answers through its static instance.
    static object Live(Type type)
    {
        if (!typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            PropertyInfo p = type.GetProperty("instance", BindingFlags.Public | BindingFlags.Static);
            if (p != null)
            {
                return p.GetValue(null);
            }
            FieldInfo f = type.GetField("instance", BindingFlags.Public | BindingFlags.Static);
            return f == null ? null : f.GetValue(null);
        }
        Component found = Find(type);
        if (found == null)
        {
            FieldInfo name = type.GetField("c_name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                ?? type.GetField("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            UIManager.instance.ShowPanel(name != null ? (string)name.GetValue(null) : type.Name, 0);
            found = Find(type);
        }
        return found;
    }

    static Component Find(Type type)
    {
        var all = Host.Roots.SelectMany(r => r.GetComponentsInChildren<MonoBehaviour>(true)).Where(type.IsInstanceOfType);
        return all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
    }

    static object Convert(string value, Type type)
    {
        if (type.IsEnum)
        {
            return Enum.Parse(type, value);
        }
        if (Nullable.GetUnderlyingType(type) != null)
        {
            type = Nullable.GetUnderlyingType(type);
        }
        return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    static void Print()
    {
        foreach (GameObject root in Host.Roots.Where(r => r.activeSelf))
        {
            Console.WriteLine("[" + root.name + "]");
            foreach (Text text in root.GetComponentsInChildren<Text>(false))
            {
                if (!string.IsNullOrEmpty(text.text))
                {
                    Console.WriteLine("  " + text.gameObject.name + ": " + text.text.Replace("\n", " / "));
                }
            }
        }
    }
}
