// Stand-ins for Unity's value types and attributes that the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        /// <summary>
        /// Prints three components here, with z 0; Unity's Vector2 prints two.
        /// </summary>
        public override string ToString() => ((Vector3)this).ToString();
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    /// <summary>Rotations are not applied here.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// All zeros here; Unity's identity has w at 1.
        /// </summary>
        public static Quaternion identity => default;
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
    }

    public static class Mathf
    {
        /// <summary>
        /// Throws if min exceeds max; Unity's Mathf.Clamp does not.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public struct Ray2D
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public sealed class TextAreaAttribute : PropertyAttribute
    {
    }
}
