// A stand-in for the Unity engine, not the engine: vectors, colours and maths.
using System;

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

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
      return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
      return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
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

  public struct Color
  {
    public float r, g, b, a;

    public Color(float r, float g, float b, float a = 1)
    {
      this.r = r;

      this.g = g;

      this.b = b;

      this.a = a;
    }

    public static bool operator ==(Color c0, Color c1)
    {
      // This stub compares exactly, while Unity treats two colours as equal within a small
      // tolerance.
      return c0.r == c1.r && c0.g == c1.g && c0.b == c1.b && c0.a == c1.a;
    }

    public static bool operator !=(Color c0, Color c1)
    {
      return !(c0 == c1);
    }

    public override bool Equals(object other)
    {
      return other is Color && this == (Color)other;
    }

    public override int GetHashCode()
    {
      return HashCode.Combine(r, g, b, a);
    }
  }

  public static class Mathf
  {
    public const float PI = MathF.PI;

    public static float Sin(float f)
    {
      return MathF.Sin(f);
    }

    public static float Cos(float f)
    {
      return MathF.Cos(f);
    }

    public static float Abs(float f)
    {
      return MathF.Abs(f);
    }
  }
}
