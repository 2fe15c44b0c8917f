/*
 * Axis-aligned rectangle in the XY plane whose lower edge can be moved, with two point containment
 * tests; Z is ignored throughout.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntBoundingBox
    {
        /// <summary>
        /// Abs keeps Height and Width non-negative even if a caller passes minimum and maximum
        /// swapped.
        /// </summary>
        public double Height => Math.Abs(MaxYPos - MinYPos);

        public double Width => Math.Abs(MaxXPos - MinXPos);

        public double MinXPos { get; }

        public double MaxXPos { get; }

        public double MinYPos { get; private set; }

        public double MaxYPos { get; }

        public CntBoundingBox(double minXPos, double maxXPos, double minYPos, double maxYPos)
        {
            this.MinXPos = minXPos;
            this.MaxXPos = maxXPos;
            this.MinYPos = minYPos;
            this.MaxYPos = maxYPos;
        }

        /// <summary>
        /// Inclusive test: a point exactly on an edge counts as inside, and no tolerance is
        /// applied.
        /// </summary>
        public bool IsPointInside(Point3d point)
        {
            if (point.X < this.MinXPos)
                return false;

            if (point.X > this.MaxXPos)
                return false;

            if (point.Y < this.MinYPos)
                return false;

            if (point.Y > this.MaxYPos)
                return false;

            return true;
        }

        /// <summary>
        /// Only MinYPos can change after construction, so Height follows the new lower edge.
        /// </summary>
        public void SetNewMinYPos(double yPos)
        {
            this.MinYPos = yPos;
        }

        /// <summary>
        /// Strict test: a point within Tolerance of any edge returns false. With MinXPos 0 and
        /// Tolerance 0.001, X 0.0005 is rejected and X 0.002 passes.
        /// </summary>
        public bool IsPointInsideOrOn(Point3d point)
        {
            if (point.X < this.MinXPos || Math.Abs(point.X - this.MinXPos) < CntBase.Tolerance)
                return false;

            if (point.X > this.MaxXPos || Math.Abs(point.X - this.MaxXPos) < CntBase.Tolerance)
                return false;

            if (point.Y < this.MinYPos || Math.Abs(point.Y - this.MinYPos) < CntBase.Tolerance)
                return false;

            if (point.Y > this.MaxYPos || Math.Abs(point.Y - this.MaxYPos) < CntBase.Tolerance)
                return false;

            return true;
        }
    }
}
