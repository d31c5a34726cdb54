// Stand-in for the Unity engine: vectors, colours, input, screen, random numbers and saved settings.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

        // As in the engine, vectors that differ by less than 1e-5 are equal.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => x.GetHashCode();
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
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

    // Rays come from the camera and fall along -y, so only their origin is kept.
    public struct Ray
    {
        public Vector3 origin;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    // The mouse follows the first touch, as on a phone.
    public static class Input
    {
        // This frame's touches and pressed key.
        public static readonly List<Touch> touches = new List<Touch>();
        public static string key;

        public static int touchCount => touches.Count;
        public static Vector3 mousePosition => touchCount > 0 ? touches[0].position : new Vector3();

        public static Touch GetTouch(int index) => touches[index];
        public static bool GetMouseButton(int button) => touchCount > 0 && touches[0].phase != TouchPhase.Ended;
        public static bool GetMouseButtonDown(int button) => touchCount > 0 && touches[0].phase == TouchPhase.Began;
        public static bool GetMouseButtonUp(int button) => touchCount > 0 && touches[0].phase == TouchPhase.Ended;
        public static bool GetKeyDown(string name) => key == name;
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
    }

    public static class Random
    {
        // A fixed seed, so that a run with the same input plays the same.
        private static readonly System.Random generatore = new System.Random(1);

        // max is left out; with min above max the two change places, so the range is (max, min].
        public static int Range(int min, int max) => min <= max ? generatore.Next(min, max) : generatore.Next(max + 1, min + 1);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> valori = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => valori[key] = value;
        public static int GetInt(string key) => valori.GetValueOrDefault(key);
    }
}
