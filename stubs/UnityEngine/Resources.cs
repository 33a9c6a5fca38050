// Stand-in for Unity's Resources.Load. A prefab is the script named by the path's last segment on a new
// GameObject, kept out of the scene under an inactive holder until it is instantiated, each serialized
// GameObject or Component field given a child named after it; textures and audio clips are the files
// under the Resources folder beside the program.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static GameObject _assets;

        public static T Load<T>(string path) where T : Object
        {
            // Only the last path segment is used, so for prefabs "AllianceWar/AllianceWarBriefDlg"
            // and "AllianceWarBriefDlg" load alike, while Unity resolves the whole path inside a
            // Resources folder.
            string name = Path.GetFileName(path);
            if (typeof(T) != typeof(GameObject))
            {
                string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
                if (!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0)
                    return null;
                // The asset returned is an empty object carrying only the file's name; Unity loads
                // the file's actual contents.
                T asset = (T)Activator.CreateInstance(typeof(T));
                asset.name = name;
                return asset;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.Name == name && type.IsSubclassOf(typeof(MonoBehaviour)))
                    {
                        if (!_assets)
                        {
                            _assets = new GameObject("Resources");
                            _assets.SetActive(false);
                        }
                        GameObject go = new GameObject(name);
                        go.transform.SetParent(_assets.transform);
                        Fill(go.AddComponent(type), go);
                        return (T)(Object)go;
                    }
                }
            }
            return null;
        }

        static void Fill(object target, GameObject go)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                        continue;
                    Type type = field.FieldType;
                    if (type.IsArray && type.GetElementType().IsSubclassOf(typeof(Component)))
                    {
                        Array items = Array.CreateInstance(type.GetElementType(), 1);
                        items.SetValue(Child(type.GetElementType(), field.Name, go), 0);
                        field.SetValue(target, items);
                    }
                    else if (type == typeof(GameObject) || type.IsSubclassOf(typeof(Component)))
                        field.SetValue(target, Child(type, field.Name, go));
                    else if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !type.FullName.StartsWith("System"))
                    {
                        object group = field.GetValue(target) ?? Activator.CreateInstance(type);
                        Fill(group, (GameObject)Child(typeof(GameObject), field.Name, go));
                        field.SetValue(target, group);
                    }
                }
            }
        }

        static object Child(Type type, string name, GameObject parent)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            if (type == typeof(GameObject))
                return child;
            Component c = child.AddComponent(type);
            Fill(c, child);
            return c;
        }
    }
}
