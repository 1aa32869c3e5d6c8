// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object.
namespace UnityEngine
{
    /// <summary>
    /// Engine object base: its destroyed flag makes == and != treat it as null, while Equals
    /// compares references only.
    /// </summary>
    public class Object
    {
        string m_name;
        internal bool destroyed;

        public virtual string name { get => m_name; set => m_name = value; }

        public static Object Instantiate(Object original) => Host.Instantiate(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Host.Instantiate(original);
        public static void Destroy(Object obj) => Host.Destroy(obj);
        internal Object Clone() => (Object)MemberwiseClone();

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().Name + ")";
    }
}
