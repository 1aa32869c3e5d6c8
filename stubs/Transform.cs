// Stand-in for the Unity engine: Transform (hierarchy and local position / scale).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform m_parent;

        internal Transform() { }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent => m_parent;

        internal void Attach(Transform parent)
        {
            m_parent?.children.Remove(this);
            m_parent = parent;
            parent?.children.Add(this);
        }

        public Transform FindChild(string name)
        {
            // A placeholder gets a blank child of that name on first ask.
            return children.FirstOrDefault(c => c.gameObject.name == name)
                ?? (gameObject.placeholder ? Resources.Child(gameObject, name).transform : null);
        }
    }
}
