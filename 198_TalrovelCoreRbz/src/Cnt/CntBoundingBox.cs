/*
 * Axis-aligned rectangle in the XY plane, used to test whether a point lies within given X and Y
 * limits.
 */
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.Cnt
{
    public class CntBoundingBox
    {
        public CntBoundingBox
        (
            double minXPos,
            double maxXPos,
            double minYPos,
            double maxYPos
        )
        {
            this.MinXPos = minXPos;
            this.MaxXPos = maxXPos;
            this.MinYPos = minYPos;
            this.MaxYPos = maxYPos;
        }

        public double MinXPos { get; }

        public double MaxXPos { get; }

        public double MinYPos { get; }

        public double MaxYPos { get; }


        /// <summary>
        /// Bounds are inclusive and Z is ignored, so a point exactly on an edge counts as inside.
        /// Nothing enforces min &lt;= max: with MinXPos 2 and MaxXPos 1, no point passes both X
        /// checks.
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
    }
}
