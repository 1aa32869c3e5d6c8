// Stand-in for the Unity engine: GameObject.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool live;
        internal bool placeholder;
        bool m_active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (live)
                Host.Register(this);
        }

        public Transform transform { get; }
        public bool activeSelf => m_active;
        public bool activeInHierarchy => m_active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        internal void SetActiveRaw(bool value) => m_active = value;
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public void SendMessage(string methodName) => Host.SendMessage(this, methodName);

        public void SetActive(bool value)
        {
            // Unity throws MissingReferenceException when SetActive is called on a destroyed
            // object; this stub returns quietly.
            if (destroyed || m_active == value)
                return;
            m_active = value;
            Host.Sync(this);
        }

        public T GetComponent<T>()
        {
            T found = destroyed ? default(T) : components.OfType<T>().FirstOrDefault();
            // A placeholder gets a blank component of the asked type on first ask.
            if (found == null && !destroyed && placeholder && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
                return (T)(object)Resources.AddBlank(this, typeof(T), 1);
            return found;
        }

        public Component AddComponent(Type type)
        {
            // Unity throws MissingReferenceException for a destroyed object; this stub returns
            // null instead.
            if (destroyed)
                return null;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Host.SyncComponent(c);
            return c;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) => Host.Tree(this)
            .Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy)).SelectMany(g => g.components).OfType<T>().ToArray();
    }
}
