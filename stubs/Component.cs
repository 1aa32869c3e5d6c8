// Stand-in for the Unity engine: Component and Behaviour.
namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken;
        internal bool started;
        internal bool enabledMsg;

        GameObject m_gameObject;

        // As in Unity, a destroyed component no longer reaches its object.
        public GameObject gameObject { get => destroyed ? throw new MissingReferenceException(GetType().Name) : m_gameObject; internal set => m_gameObject = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    /// <summary>
    /// Unlike Unity's Behaviour, this class declares no enabled property.
    /// </summary>
    public class Behaviour : Component
    {
    }

    public class MissingReferenceException : System.Exception
    {
        public MissingReferenceException(string type) : base("The object of type '" + type + "' has been destroyed but you are still trying to access it.") { }
    }
}
