/*
 * An extension that returns the point at a given angle in degrees and distance from a vector, in
 * the XY plane. Z stays unchanged.
 */
using Rage;

namespace EUPMenu
{
    public static class Vector3Extensions
    {
        public static Vector3 RotateAround(this Vector3 vector, float radius, float angle)
        {
            float x = vector.X + radius * (float)System.Math.Cos(angle * System.Math.PI / 180.0);
            // Y is subtracted, so a radius of 2 at 90 degrees gives about (X, Y-2, Z).
            float y = vector.Y - radius * (float)System.Math.Sin(angle * System.Math.PI / 180.0);
            float z = vector.Z;

            return new Vector3(x, y, z);
        }

    }
}
