/*
 * Holds a height range whose direction matters: Z1 is the start and Z2 the end, so [5;1] runs
 * downward. LineSplitter uses it to order cut points and to test which floor a piece belongs to.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    using System;

    public class SignedInterval
    {
        /// <summary>
        /// NaN and infinite values are rejected with ArgumentException; equal ends are allowed.
        /// </summary>
        public SignedInterval(double z1, double z2)
        {
            Z1 = IsDouble(z1) 
                ? z1 
                : throw new ArgumentException($"Illegal value z1 for interval: {z1}");
            Z2 = IsDouble(z2)
                ? z2
                : throw new ArgumentException($"Illegal value z2 for interval: {z2}");
        }

        public double MaxZ => Math.Max(Z1, Z2);

        private static bool IsDouble(double x)
        {
            return 
                !double.IsNaN(x) 
                && !double.IsInfinity(x);
        }

        public double Z1 { get; }
        public double Z2 { get; }

        public override bool Equals(object obj)
        {
            throw new NotImplementedException("Comparison of SignedInterval object is not implemented.");
        }

        public override int GetHashCode()
        {
            throw new NotImplementedException("Hash code of SignedInterval object is not implemented.");
        }

        public override string ToString()
        {
            return $"[{Z1};{Z2}]";
        }

        /// <summary>
        /// Tests against the range from the smaller to the larger end, both ends included, so
        /// direction does not matter. For example, [5;1] contains 1, 3 and 5 but not 0.
        /// </summary>
        public bool Contains(double x)
        {
            var upwards = IsUpwards();
            var start = upwards ? Z1 : Z2;
            var end = upwards ? Z2 : Z1;
            if (x < start)
            {
                return false;
            }
            if (x > end)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The comparison is strict, so an interval with Z1 equal to Z2 is not upwards, and SplitAt
        /// sorts its cut points in descending order.
        /// </summary>
        public bool IsUpwards()
        {
            return Z2 > Z1;
        }

        /// <summary>
        /// Moves both ends by d, which keeps the direction and length.
        /// </summary>
        public SignedInterval ShiftedBy(double d)
        {
            return new SignedInterval(
                Z1 + d,
                Z2 + d);
        }


    }
}
