// Stand-in for Unity's math types (UnityEngine.Vector2, Vector3, Quaternion, Color, Rect, Ray,
// Mathf): only what the game's scripts and the other stand-ins use.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 one { get { return new Vector2(1, 1); } }
        public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
        public override string ToString() { return $"({x:0.00}, {y:0.00})"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-6f ? this / m : zero; } }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
        public override string ToString() { return $"({x:0.00}, {y:0.00}, {z:0.00})"; }
    }

    /// <summary>
    /// Rotations as Unity keeps them: raw x, y, z, w parts that the scripts read directly. A zero
    /// quaternion counts as identity.
    /// </summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        internal Quaternion Duzgun()
        {
            float n = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
            return n < 1e-6f ? identity : new Quaternion(x / n, y / n, z / n, w / n);
        }

        static Quaternion Eksen(float derece, float ex, float ey, float ez)
        {
            double r = derece * Math.PI / 360.0;
            float s = (float)Math.Sin(r);
            return new Quaternion(ex * s, ey * s, ez * s, (float)Math.Cos(r));
        }

        /// <summary>Applies z, then x, then y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Eksen(y, 0, 1, 0) * Eksen(x, 1, 0, 0) * Eksen(z, 0, 0, 1);
        }
        public static Quaternion Euler(Vector3 v) { return Euler(v.x, v.y, v.z); }

        public static Quaternion LookRotation(Vector3 ileri)
        {
            Vector3 f = ileri.normalized;
            if (f.magnitude < 1e-6f) return identity;
            double yaw = Math.Atan2(f.x, f.z) * 180 / Math.PI;
            double pitch = -Math.Asin(Math.Clamp(f.y, -1f, 1f)) * 180 / Math.PI;
            return Euler((float)pitch, (float)yaw, 0);
        }

        public static Quaternion Inverse(Quaternion q)
        {
            // Inverse here is the conjugate of the normalized quaternion; Unity returns the
            // conjugate of the raw values.
            q = q.Duzgun();
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = Duzgun();
                double sinx = 2 * (q.w * q.x - q.y * q.z);
                double ax, ay, az;
                if (Math.Abs(sinx) < 0.99999)
                {
                    ax = Math.Asin(sinx);
                    ay = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                    az = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                }
                else
                {
                    ax = Math.PI / 2 * Math.Sign(sinx);
                    ay = Math.Atan2(-2 * (q.x * q.z - q.w * q.y), 1 - 2 * (q.y * q.y + q.z * q.z));
                    az = 0;
                }
                return new Vector3(Derece(ax), Derece(ay), Derece(az));
            }
        }

        static float Derece(double radyan)
        {
            double d = radyan * 180 / Math.PI % 360;
            if (d < 0) d += 360;
            if (d > 359.9995) d = 0;
            return (float)d;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            // Both inputs are normalized before the product, so a non-unit quaternion acts as its
            // unit form and a zero one as identity; Unity multiplies the raw values.
            a = a.Duzgun(); b = b.Duzgun();
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // As with the product, q is normalized before it turns the vector; Unity uses the raw
            // values.
            q = q.Duzgun();
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Capraz(u, v) * 2;
            return v + t * q.w + Capraz(u, t);
        }

        static Vector3 Capraz(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
        public override string ToString() { return $"({x:0.000}, {y:0.000}, {z:0.000}, {w:0.000})"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
        public override string ToString() { return $"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})"; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public Vector2 position { get { return new Vector2(x, y); } }
    }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Mathf
    {
        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
        public static float Clamp(float f, float enAz, float enCok) { return Math.Clamp(f, enAz, enCok); }
    }
}
