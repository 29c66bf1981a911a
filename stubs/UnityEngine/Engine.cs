// Stand-in for the Unity engine: time, input, application, log, maths and the plain value types.
using System;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode { A, L, R, S }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Time
    {
        public static float time => (float)Engine.now;
        public static float deltaTime => Engine.deltaTime;
    }

    public static class Application
    {
        // the environment variable PERSISTENT_DATA_PATH points it elsewhere
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", AppDomain.CurrentDomain.FriendlyName);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // the loop ends after this frame, once every script's OnApplicationQuit has run
        public static void Quit() => Engine.quitRequested = true;

        // there is no browser here
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => File.AppendAllText(Path.Combine(Application.persistentDataPath, "Player.log"), message + "\n");
        public static void LogException(Exception exception) => Log(exception);
    }

    public static class Mathf
    {
        /// <summary>
        /// Unity's PingPong stays between 0 and length for any t; here a negative t gives a value
        /// below zero, since C#'s % keeps the sign of t.
        /// </summary>
        public static float PingPong(float t, float length) => length - Math.Abs(t % (length * 2) - length);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// NextDouble never returns 1, while Unity's Random.value can.
        /// </summary>
        public static float value => (float)random.NextDouble();
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent { get; private set; }

        public void SetParent(Transform parent) => this.parent = parent;

        public void Rotate(Vector3 axis, float angle)
        {
            // Angles are added per axis and never wrapped into 0 to 360 as Unity's eulerAngles
            // are, so z keeps growing as the object turns.
            eulerAngles = new Vector3(eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
        }

        // turns the position about the point, around the axis (Rodrigues' rotation), and the object with it
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            double n = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z), a = angle * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
            double kx = axis.x / n, ky = axis.y / n, kz = axis.z / n;
            double vx = position.x - point.x, vy = position.y - point.y, vz = position.z - point.z;
            double dot = (kx * vx + ky * vy + kz * vz) * (1 - cos);
            position = new Vector3(
                (float)(point.x + vx * cos + (ky * vz - kz * vy) * sin + kx * dot),
                (float)(point.y + vy * cos + (kz * vx - kx * vz) * sin + ky * dot),
                (float)(point.z + vz * cos + (kx * vy - ky * vx) * sin + kz * dot));
            Rotate(new Vector3((float)kx, (float)ky, (float)kz), angle);
        }
    }

    public class Sprite : Object { }

    public class Material
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;

        public void SetTextureOffset(string name, Vector2 value)
        {
            // Only the name _MainTex is stored; Unity's Material keeps an offset for any texture
            // property name.
            if (name == "_MainTex") mainTextureOffset = value;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    // a sound device: nothing is played here
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
    }

    // a renderer of particles: nothing is drawn here
    public class ParticleSystem : Component
    {
        public struct EmitParams { }

        public void Emit(EmitParams emitParams, int count) { }
        public void Play() { }
    }
}
