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
    }
}
