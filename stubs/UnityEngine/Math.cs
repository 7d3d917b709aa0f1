// A stand-in for the Unity engine: the math, time and screen values that the scripts use.
namespace UnityEngine {
  public struct Vector2 {
    public float x;
    public float y;

    public Vector2(float x, float y) {
      this.x = x;
      this.y = y;
    }

    public static Vector2 zero => new Vector2(0, 0);
  }

  public struct Vector3 {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z) {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 zero => new Vector3(0, 0, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
  }

  public struct Quaternion {
    public float x;
    public float y;
    public float z;
    public float w;

    public Quaternion(float x, float y, float z, float w) {
      this.x = x;
      this.y = y;
      this.z = z;
      this.w = w;
    }
  }

  public struct Rect {
    public float x;
    public float y;
    public float width;
    public float height;

    public Rect(float x, float y, float width, float height) {
      this.x = x;
      this.y = y;
      this.width = width;
      this.height = height;
    }

    public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

    /// <summary>
    /// Prints the four numbers bare, as in (640, 350, 320, 100), unlike Unity's Rect, which labels
    /// them x, y, width and height with two decimals.
    /// </summary>
    public override string ToString() => $"({x}, {y}, {width}, {height})";
  }

  /// <summary>
  /// Holds the scale and the offset on the screen's plane: all that GUI.matrix is given here.
  /// </summary>
  public struct Matrix4x4 {
    public float m00;
    public float m11;
    public float m03;
    public float m13;

    public static Matrix4x4 identity => Scale(new Vector3(1, 1, 1));

    public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y };

    public Rect Map(Rect r) => new Rect((r.x * m00) + m03, (r.y * m11) + m13, r.width * m00, r.height * m11);
  }

  public static class Mathf {
    public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
  }

  public static class Random {
    private static readonly System.Random random = new System.Random();

    /// <summary>
    /// Never returns max, unlike Unity's float Range, which can.
    /// </summary>
    public static float Range(float min, float max) => min + ((float)random.NextDouble() * (max - min));

    public static Vector3 insideUnitSphere {
      get {
        Vector3 v;
        do {
          v = new Vector3(Range(-1, 1), Range(-1, 1), Range(-1, 1));
        } while ((v.x * v.x) + (v.y * v.y) + (v.z * v.z) > 1);
        return v;
      }
    }
  }

  public static class Time {
    public static float deltaTime;
  }

  /// <summary>
  /// Set by the host, in pixels.
  /// </summary>
  public static class Screen {
    public static int width;

    public static int height;
  }
}
