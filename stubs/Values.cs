// Stand-in for the Unity engine: small value types, static helpers, yield instructions and asset classes.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Value types, helpers and assets are cut to what the game uses, several fixed where Unity
    /// measures or computes.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);
        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }

    public static class Random
    {
        static readonly System.Random s_random = new System.Random();

        public static int Range(int min, int max) => min >= max ? min : s_random.Next(min, max);
        public static float Range(float min, float max) => min + (float)s_random.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static int Max(int a, int b) => a > b ? a : b;
    }

    public static class Time
    {
        /// <summary>
        /// A frame always lasts 0.02 seconds and time counts Host frames, unlike Unity's measured
        /// time.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => (float)(Host.frame * 0.02);
    }

    public static class Application
    {
        // Scenes are not written: the load takes a few frames and adds nothing.
        public static AsyncOperation LoadLevelAsync(int index) => Host.Load();
    }

    public class YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal string name;
        internal bool done;
        internal int frame;
        internal float at;
        internal object waitFor;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message == null ? "Null" : message.ToString());
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenuAttribute : Attribute
    {
        public readonly string menuItem;

        public ContextMenuAttribute(string itemName) => menuItem = itemName;
    }

    public class Animation : Behaviour
    {
        string m_clip;

        // Play() plays the default clip, kept as "default"; on an inactive object nothing plays.
        public bool Play() => Play("default");
        public bool IsPlaying(string name) => m_clip == name;

        public bool Play(string animation)
        {
            if (!gameObject.activeInHierarchy)
                return false;
            m_clip = animation;
            return true;
        }
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Always 0 here, unlike Unity's real clip length.
        /// </summary>
        public float length => 0;
    }

    public class AnimationCurve
    {
        /// <summary>
        /// Always 0 here, where Unity reads the curve's keys.
        /// </summary>
        public float Evaluate(float time) => 0;
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;

        public string text { get; }
    }
}
