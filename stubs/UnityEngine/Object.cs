// Stand-in for Unity's UnityEngine.Object: names, the destroyed check, Destroy and Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Destroy acts at once in this stub, unlike Unity, which defers destruction until after
        /// the current frame's update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.SetActive(false);
                go.transform.SetParent(null);
                go.MarkDestroyed();
            }
            else
            {
                Component c = (Component)obj;
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            Destroy(obj);
        }

        // Copies the tree: each component member-wise, references into the original tree re-pointed to the copies.
        public static GameObject Instantiate(GameObject original)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, copies);
            foreach (Object clone in copies.Values)
            {
                for (Type t = clone.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(clone);
                        Object target;
                        if (value is Object && copies.TryGetValue((Object)value, out target))
                            field.SetValue(clone, target);
                        else if (value is Object[])
                        {
                            Array items = (Array)((Array)value).Clone();
                            for (int i = 0; i < items.Length; i++)
                                if (items.GetValue(i) != null && copies.TryGetValue((Object)items.GetValue(i), out target))
                                    items.SetValue(target, i);
                            field.SetValue(clone, items);
                        }
                    }
                }
            }
            if (copy.activeSelf)
                copy.Propagate(true);
            return copy;
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            // The copy keeps the source's name unchanged here, unlike Unity, which appends
            // "(Clone)" to the name of an instantiated object.
            GameObject copy = new GameObject(source.name);
            copy.activeSelf = source.activeSelf;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            foreach (Component c in source.components)
            {
                Component clone = c.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[c] = clone;
            }
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, copies).transform.SetParent(copy.transform);
            return copy;
        }
    }
}
