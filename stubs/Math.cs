// A plain stand-in for the Unity engine: the vector, rotation, colour and number helpers.
using System;

namespace UnityEngine;

public struct Vector2
{
    public float x;
    public float y;
    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 operator +(Vector2 a, Vector2 b)
    {
        return new Vector2(a.x + b.x, a.y + b.y);
    }

    public static Vector2 operator *(Vector2 a, float d)
    {
        return new Vector2(a.x * d, a.y * d);
    }
}

public struct Vector3
{
    public float x;
    public float y;
    public float z;
    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 one
    {
        get { return new Vector3(1f, 1f, 1f); }
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static Vector3 operator *(Vector3 a, float d)
    {
        return new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static float Distance(Vector3 a, Vector3 b)
    {
        Vector3 difference = a - b;
        return (float)Math.Sqrt(difference.x * difference.x + difference.y * difference.y + difference.z * difference.z);
    }

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        return a + (b - a) * Mathf.Clamp01(t);
    }
}

public struct Quaternion
{
    public float x;
    public float y;
    public float z;
    public float w;
    public Quaternion(float x, float y, float z, float w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public static Quaternion identity
    {
        get { return new Quaternion(0f, 0f, 0f, 1f); }
    }

    /// <summary>
    /// Degrees, applied about z, then x, then y, as the engine does.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z)
    {
        float half = (float)Math.PI / 360f;
        Quaternion aboutX = new Quaternion((float)Math.Sin(x * half), 0f, 0f, (float)Math.Cos(x * half));
        Quaternion aboutY = new Quaternion(0f, (float)Math.Sin(y * half), 0f, (float)Math.Cos(y * half));
        Quaternion aboutZ = new Quaternion(0f, 0f, (float)Math.Sin(z * half), (float)Math.Cos(z * half));
        return aboutY * aboutX * aboutZ;
    }

    public Vector3 eulerAngles
    {
        get
        {
            double sinX = Math.Max(-1.0, Math.Min(1.0, -2.0 * (this.y * this.z - this.w * this.x)));
            double angleX = Math.Asin(sinX);
            double angleY = Math.Atan2(2.0 * (this.x * this.z + this.w * this.y), 1.0 - 2.0 * (this.x * this.x + this.y * this.y));
            double angleZ = Math.Atan2(2.0 * (this.x * this.y + this.w * this.z), 1.0 - 2.0 * (this.x * this.x + this.z * this.z));
            return new Vector3(Quaternion.Degrees(angleX), Quaternion.Degrees(angleY), Quaternion.Degrees(angleZ));
        }
    }

    private static float Degrees(double radians)
    {
        double degrees = radians * 180.0 / Math.PI;
        return (float)(degrees < 0.0 ? degrees + 360.0 : degrees);
    }

    public static Quaternion Inverse(Quaternion rotation)
    {
        return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
    }

    public static Quaternion operator *(Quaternion a, Quaternion b)
    {
        return new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        Quaternion turned = rotation * new Quaternion(point.x, point.y, point.z, 0f) * Quaternion.Inverse(rotation);
        return new Vector3(turned.x, turned.y, turned.z);
    }
}

public struct Color
{
    public float r;
    public float g;
    public float b;
    public float a;
    public Color(float r, float g, float b, float a = 1f)
    {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }

    public static Color Lerp(Color a, Color b, float t)
    {
        t = Mathf.Clamp01(t);
        return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
    }
}

public static class Mathf
{
    public static float Abs(float f)
    {
        return Math.Abs(f);
    }

    public static float Clamp01(float value)
    {
        return Math.Max(0f, Math.Min(1f, value));
    }

    public static float Lerp(float a, float b, float t)
    {
        return a + (b - a) * Mathf.Clamp01(t);
    }
}

public static class Random
{
    private static readonly System.Random numbers = new System.Random();

    /// <summary>
    /// Gives values from min up to but never equal to max, because NextDouble stays below 1.
    /// Unity's float Range can also return max itself.
    /// </summary>
    public static float Range(float min, float max)
    {
        return min + (float)Random.numbers.NextDouble() * (max - min);
    }
}
