using System;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    /// <summary>
    /// A direction in space, such as the normal of a connection.
    /// </summary>
    [Serializable]
    public struct Vector3d
    {
        public readonly double X;
        public readonly double Y;
        public readonly double Z;

        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return string.Format("{0:F2},{1:F2},{2:F2}", X, Y, Z);
        }
    }
}
