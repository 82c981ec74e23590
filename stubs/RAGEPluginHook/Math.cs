// Stand-in for RAGE Plugin Hook's Rage.Vector3 and Rage.Rotator.
using System;
using System.Globalization;

namespace Rage
{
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

        public float DistanceTo(Vector3 other)
        {
            float dx = X - other.X;
            float dy = Y - other.Y;
            float dz = Z - other.Z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator *(Vector3 v, float scale)
        {
            return new Vector3(v.X * scale, v.Y * scale, v.Z * scale);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "X:{0} Y:{1} Z:{2}", X, Y, Z);
        }
    }

    public struct Rotator
    {
        public float Pitch;
        public float Roll;
        public float Yaw;

        public Rotator(float pitch, float roll, float yaw)
        {
            Pitch = pitch;
            Roll = roll;
            Yaw = yaw;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Pitch:{0} Roll:{1} Yaw:{2}", Pitch, Roll, Yaw);
        }
    }
}
