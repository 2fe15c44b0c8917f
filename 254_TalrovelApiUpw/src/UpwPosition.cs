using System;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// A point of the exchange network (in metres).
    /// </summary>
    [Serializable]
    public class UpwPosition
    {
        public UpwPosition(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        // Two positions are equal by their coordinates (the UPW converter refuses a pipe whose two ends are equal).
        public override bool Equals(object obj) => obj is UpwPosition other && X == other.X && Y == other.Y && Z == other.Z;

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 31);
    }
}
