// Plain stand-in for the Unity engine: value types, time, saved prefs, logging, media components
// and the UI image. Nothing is drawn or played: these only keep the state that src/ reads back.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float sqrMagnitude => x * x + y * y + z * z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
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

        public static Color red => new Color(1, 0, 0, 1);
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
        /// <summary>
        /// Draws nothing; Unity shows the line in the editor's Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only and lost when the process ends; Unity writes prefs to disk.
        /// </summary>
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Animation : Component
    {
        string playing;

        /// <summary>
        /// Stores the last name given, without Unity's clip lookup or fade over time.
        /// </summary>
        public void CrossFade(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop; in Unity it turns false when a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        bool emitting = true;

        public EmissionModule emission => new EmissionModule { system = this };

        public struct EmissionModule
        {
            internal ParticleSystem system;

            public bool enabled
            {
                get => system.emitting;
                set => system.emitting = value;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.EventSystems { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }
