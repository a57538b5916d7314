// Stand-in for OpenTK.Mathematics (Matrix4, Vector3, MathHelper). Same conventions as OpenTK:
// row vectors, so a product A * B applies A first and translations sit in row 4; projections map
// depth to OpenGL's -1..1. System.Numerics follows the same row-vector layout and does the work
// where it can; the two OpenGL projections are written out here.
using System;
using System.Numerics;

namespace OpenTK.Mathematics
{
    public struct Matrix4
    {
        Matrix4x4 m;

        Matrix4(Matrix4x4 m)
        {
            this.m = m;
        }

        public static readonly Matrix4 Identity = new Matrix4(Matrix4x4.Identity);

        /// <summary>
        /// Only these nine components can be read and none can be set, unlike OpenTK's Matrix4,
        /// whose M11 to M44 are all settable properties.
        /// </summary>
        public float M11 => m.M11;
        public float M12 => m.M12;
        public float M13 => m.M13;
        public float M21 => m.M21;
        public float M22 => m.M22;
        public float M23 => m.M23;
        public float M31 => m.M31;
        public float M32 => m.M32;
        public float M33 => m.M33;

        public static Matrix4 operator *(Matrix4 left, Matrix4 right) => new Matrix4(left.m * right.m);

        public static Matrix4 CreateTranslation(float x, float y, float z) => new Matrix4(Matrix4x4.CreateTranslation(x, y, z));

        public static Matrix4 CreateScale(float scale) => new Matrix4(Matrix4x4.CreateScale(scale));

        public static Matrix4 CreateRotationX(float angle) => new Matrix4(Matrix4x4.CreateRotationX(angle));

        public static Matrix4 CreateRotationY(float angle) => new Matrix4(Matrix4x4.CreateRotationY(angle));

        public static Matrix4 CreateRotationZ(float angle) => new Matrix4(Matrix4x4.CreateRotationZ(angle));

        /// <summary>
        /// The axis need not be of unit length; it is normalized first.
        /// </summary>
        public static Matrix4 CreateFromAxisAngle(Vector3 axis, float angle)
        {
            var unit = System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.X, axis.Y, axis.Z));
            return new Matrix4(Matrix4x4.CreateFromAxisAngle(unit, angle));
        }

        /// <summary>
        /// No argument is checked here, while OpenTK throws ArgumentOutOfRangeException when fovy
        /// is not in (0, π], when aspect, depthNear or depthFar is not positive, or when depthNear
        /// is not below depthFar; in this stub such values go into the formulas as they are.
        /// </summary>
        public static Matrix4 CreatePerspectiveFieldOfView(float fovy, float aspect, float depthNear, float depthFar)
        {
            float yMax = depthNear * (float)Math.Tan(0.5f * fovy);
            float xMax = yMax * aspect;
            // Symmetric frustum from -xMax..xMax and -yMax..yMax at the near plane.
            return new Matrix4(new Matrix4x4(
                depthNear / xMax, 0, 0, 0,
                0, depthNear / yMax, 0, 0,
                0, 0, -(depthFar + depthNear) / (depthFar - depthNear), -1,
                0, 0, -2 * depthFar * depthNear / (depthFar - depthNear), 0));
        }

        public static Matrix4 CreateOrthographicOffCenter(float left, float right, float bottom, float top, float depthNear, float depthFar)
        {
            return new Matrix4(new Matrix4x4(
                2 / (right - left), 0, 0, 0,
                0, 2 / (top - bottom), 0, 0,
                0, 0, -2 / (depthFar - depthNear), 0,
                -(right + left) / (right - left), -(top + bottom) / (top - bottom), -(depthFar + depthNear) / (depthFar - depthNear), 1));
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3(float value) : this(value, value, value)
        {
        }

        public static readonly Vector3 Zero = new Vector3(0f);
        public static readonly Vector3 UnitZ = new Vector3(0f, 0f, 1f);

        System.Numerics.Vector3 Numerics => new System.Numerics.Vector3(X, Y, Z);

        static Vector3 From(System.Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public float LengthSquared => Numerics.LengthSquared();

        public float Length => Numerics.Length();

        public void Normalize()
        {
            this = From(System.Numerics.Vector3.Normalize(Numerics));
        }

        public static Vector3 Cross(Vector3 left, Vector3 right) => From(System.Numerics.Vector3.Cross(left.Numerics, right.Numerics));

        public static Vector3 ComponentMin(Vector3 a, Vector3 b) => From(System.Numerics.Vector3.Min(a.Numerics, b.Numerics));

        public static Vector3 ComponentMax(Vector3 a, Vector3 b) => From(System.Numerics.Vector3.Max(a.Numerics, b.Numerics));

        public static Vector3 operator +(Vector3 left, Vector3 right) => From(left.Numerics + right.Numerics);

        public static Vector3 operator -(Vector3 left, Vector3 right) => From(left.Numerics - right.Numerics);

        public static Vector3 operator *(Vector3 vector, float scale) => From(vector.Numerics * scale);

        public static Vector3 operator /(Vector3 vector, float scale) => From(vector.Numerics / scale);
    }

    public static class MathHelper
    {
        public static float DegreesToRadians(float degrees) => degrees * (float)(Math.PI / 180d);
    }
}
