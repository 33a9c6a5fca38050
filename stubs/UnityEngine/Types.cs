// Stand-ins for Unity's small types.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes the message to standard error, unlike Unity, which records it in its console and
        /// log.
        /// </summary>
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // Linear between its keys, held at the first and the last key outside them.
    public class AnimationCurve
    {
        Vector2[] _keys;

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve { _keys = new[] { new Vector2(timeStart, valueStart), new Vector2(timeEnd, valueEnd) } };
        }

        public float Evaluate(float time)
        {
            for (int i = 1; i < _keys.Length; i++)
            {
                if (time < _keys[i].x)
                {
                    Vector2 a = _keys[i - 1];
                    float t = Math.Max(0f, (time - a.x) / (_keys[i].x - a.x));
                    return a.y + (_keys[i].y - a.y) * t;
                }
            }
            return _keys[_keys.Length - 1].y;
        }
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Camera : Behaviour
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    // Audio is a device: the source keeps what it was last asked to play.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        /// <summary>
        /// Play has an empty body in this stub, unlike Unity's, which starts playing the assigned
        /// clip.
        /// </summary>
        public void Play()
        {
        }
    }
}
