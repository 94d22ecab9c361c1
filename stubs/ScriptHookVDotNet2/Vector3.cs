// Stands in for the game and ScriptHookVDotNet v2: only the members the mission script calls.
using System;

namespace GTA.Math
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

        public float DistanceTo(Vector3 position)
        {
            Vector3 d = position - this;
            return (float)System.Math.Sqrt(d.X * d.X + d.Y * d.Y + d.Z * d.Z);
        }

        /// <summary>
        /// The heading of this direction in degrees, 0 to 360: 0 is north (+Y), 90 is west (-X).
        /// </summary>
        public float ToHeading()
        {
            float heading = (float)(System.Math.Atan2(-X, Y) * 180.0 / System.Math.PI);
            return heading < 0f ? heading + 360f : heading;
        }

        public static Vector3 operator -(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }
    }
}
