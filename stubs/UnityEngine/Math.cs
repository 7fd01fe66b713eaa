// Stand-in for Unity's value types and maths (Vector3, Quaternion, Rect, Color, Mathf, Random):
// only the members the game's scripts, the host and the tests call. Random is seedable.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

        /// <summary>Kept as given: the stand-in does no rotation maths.</summary>
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { x = x, y = y, z = z, w = 1 }; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1); } }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
        public static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
        public static int Min(int a, int b) { return Math.Min(a, b); }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        public static void InitState(int seed) { source = new System.Random(seed); }

        /// <summary>min inclusive, max exclusive; min when they are equal; (max, min] when max is smaller.</summary>
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (min < max) return min + source.Next(max - min);
            return min - source.Next(min - max);
        }

        /// <summary>Both ends inclusive, in either order.</summary>
        public static float Range(float min, float max)
        {
            // Draws one of 1,000,001 evenly spaced points, so results step by a millionth of the
            // span. For example, Range(0f, 2f) gives multiples of 0.000002, whereas Unity draws a
            // continuous float.
            return min + (max - min) * (float)(source.Next(0, 1000001) / 1000000.0);
        }
    }
}
