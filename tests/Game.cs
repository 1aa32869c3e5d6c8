/*
 * Gives every game test a common base and small helpers. The constructor wipes the engine host,
 * saved prefs, the channel variable, the paid answer and the game assembly's writable statics. The
 * helpers show and fetch panels through UIManager and reach non-public instance members by
 * reflection.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new game: no live objects, no saved player data, the game's statics dropped.
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Environment.SetEnvironmentVariable("GAME_CHANNEL", null);
        ChannelSdk.AnswerPaidForTest(false);
        // Literal and readonly statics are skipped, so a readonly static list keeps its entries.
        // Resizable lists are emptied in place. Other class-typed fields whose type is declared in
        // the game assembly become null. Value types and types from other assemblies keep their
        // values.
        foreach (Type type in typeof(UIMain).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (field.IsLiteral || field.IsInitOnly)
                {
                    continue;
                }
                if (field.GetValue(null) is IList list && !list.IsFixedSize)
                {
                    list.Clear();
                }
                else if (field.FieldType.Assembly == typeof(UIMain).Assembly && field.FieldType.IsClass)
                {
                    field.SetValue(null, null);
                }
            }
        }
    }

    // Opens a screen or scene object by its name, as the scene or the run would place it.
    protected static T Open<T>(string name = null) where T : MonoBehaviour
    {
        // Without a name the panel is looked up by the component's type name, so Open<UIHat>()
        // shows and returns the "UIHat" panel.
        UIManager.instance.ShowPanel(name ?? typeof(T).Name, 0);
        return UIManager.instance.GetPanel(name ?? typeof(T).Name).GetComponent<T>();
    }

    protected static bool Shown(string name)
    {
        GameObject panel = UIManager.instance.GetPanel(name);
        return panel != null && panel.activeSelf;
    }

    protected static T Field<T>(object target, string name)
    {
        // Only fields declared on the target's own type are found. A missing name gives null and
        // then a NullReferenceException.
        return (T)target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    protected static void Call(object target, string method, params object[] args)
    {
        // A missing method name gives null and then a NullReferenceException.
        target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    protected static string Text(object target, string field)
    {
        return Field<Text>(target, field).text;
    }
}
