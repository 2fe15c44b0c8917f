/*
 * Base item of the sweep: a point, optionally tied to a line whose end points are stored in a
 * normalized order. Setting Line derives LineStartPoint, LineEndPoint and IsLineStartPoint,
 * CompareTo defines the sweep order, and subclasses implement ProcessItem.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
    public abstract class SweepLineItem : System.IComparable<SweepLineItem>
    {  
        public abstract void ProcessItem(SweepLineItem item);

        private CadLine _line;

        private readonly Point3dToleranceComparer _comparer =
            new Point3dToleranceComparer();

        /// <summary>
        /// Normalizes direction so LineStartPoint is the smaller end by X, then Y, then Z. E.g. a
        /// line drawn from (5,0,0) to (2,0,0) gets start (2,0,0) and end (5,0,0). A zero-length
        /// line falls into the else branch, with both ends equal.
        /// </summary>
        private void InitializeContainerWithLineData()
        {
            if (Line.StartPoint.X.IsLess(Line.EndPoint.X) || 
                Line.StartPoint.X.IsEqual(Line.EndPoint.X) && Line.StartPoint.Y.IsLess(Line.EndPoint.Y) ||
                Line.StartPoint.X.IsEqual(Line.EndPoint.X) && Line.StartPoint.Y.IsEqual(Line.EndPoint.Y) && Line.StartPoint.Z.IsLess(Line.EndPoint.Z))
            {
                LineStartPoint = Line.StartPoint;
                LineEndPoint = Line.EndPoint;
            }
            else
            {
                LineStartPoint = Line.EndPoint;
                LineEndPoint = Line.StartPoint;
            }
            IsLineStartPoint = Point.X.IsEqual(LineStartPoint.X) && Point.Y.IsEqual(LineStartPoint.Y) && Point.Z.IsEqual(LineStartPoint.Z);
        }

        public CadLine Line
        {
            get { return _line; }
            // Point must be set first. Assigning the same line again returns early without
            // recomputing, and later Point changes do not update IsLineStartPoint.
            set
            {
                if (_line == value)
                    return;
                _line = value;
                InitializeContainerWithLineData();
            }
        }

        public Point3d LineStartPoint { get; private set; }
        public Point3d LineEndPoint { get; private set; }
        public Point3d Point { get; set; }

        /// <summary>
        /// Turns the item into a zero-length start item, so in the sweep it only reaches items at
        /// its own X; Line is left unchanged.
        /// </summary>
        public void SetConnectionPoint(Point3d point)
        {
            Point = point;
            LineStartPoint = point;
            LineEndPoint = point;
            IsLineStartPoint = true;
        }

        public bool IsLineStartPoint { get; private set; }

        public SweepLineItem AssociatedItem { get; set; }

        #region IComparable Members

        /// <summary>
        /// Ties on Point are broken by the opposite end of each item's line: the end point for
        /// start items, the start point otherwise.
        /// </summary>
        public virtual int CompareTo(SweepLineItem other)
        {
            int compare = ComparePoints(Point, other.Point);
            if (compare != 0) return compare;
            return _comparer.Compare(IsLineStartPoint ? LineEndPoint : LineStartPoint,
                other.IsLineStartPoint ? other.LineEndPoint : other.LineStartPoint);
        }

        #endregion

        public int ComparePoints(Point3d point1, Point3d point2)
        {
            return _comparer.Compare(point1, point2);
        }

        public virtual void PreProcessItem(SweepLineItem item)
        {
        }

        public override string ToString()
        {
            return $"{LineStartPoint} {LineEndPoint} [{IsLineStartPoint}]";
        }
    }
}
