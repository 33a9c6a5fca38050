// Stand-in for Unity's Transform: the hierarchy and the local position.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;

        public void SetParent(Transform newParent)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
        }

        /// <summary>
        /// Only direct children match, unlike Unity, which also resolves slash-separated paths.
        /// </summary>
        public Transform Find(string childName)
        {
            return children.Find(c => c.gameObject.name == childName);
        }
    }
}
