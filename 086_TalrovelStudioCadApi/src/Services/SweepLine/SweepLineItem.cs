using System;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Services.SweepLine
{
    /// <summary>
    /// Base of all classes, which should be sorted in SweepLineProcessor.
    /// Contains base functionality for AVLTree items.
    /// Item can be an only line, but Sweep line algorithm can contain other types of objects (for example polyline)
    /// in which all segments are added into Sweep line processor, and polyline is associated with associated item.
    /// </summary>
    public abstract class SweepLineItem : IComparable<SweepLineItem>
    {
        #region Members

        #region private members

        private GraphicPrimitives.CadLine _line;
        private readonly Point3dToleranceComparer _comparer;

        #endregion

        #region protected members

        protected double _maxY;
        protected double _minY;
        protected double _maxX;
        protected double _minX;

        #endregion

        #endregion

        #region Constructor(s)

        protected SweepLineItem()
        {
            _comparer = new Point3dToleranceComparer();
        }

        #endregion

        #region Properties

        public GraphicPrimitives.CadLine Line
        {
            get { return _line; }
            set
            {
                _line = value;

                if (_line != null)
                    InitializeContainerWidthLineData();
            }
        }

        public Point3d LineStartPoint { get; private set; }

        public Point3d LineEndPoint { get; private set; }

        public Point3d Point { get; set; }

        public bool IsLineStartPoint { get; private set; }
        
        public SweepLineItem AssociatedItem { get; set; }

        #endregion

        #region Public Interface

        public int CompareTo(SweepLineItem other)
        {
            int result = _comparer.Compare(Point, other.Point);

            if (result == 0)
            {
                result = _comparer.Compare(LineStartPoint, other.LineStartPoint);
            }

            if (result == 0)
            {
                result = _comparer.Compare(LineEndPoint, other.LineEndPoint);
            }

            return result;
        }

        public int ComparePoints(Point3d point1, Point3d point2)
        {
            return _comparer.Compare(point1, point2);
        }

        #endregion Public Interface

        #region Others

        public abstract void ProcessItem(SweepLineItem item);

        private void InitializeContainerWidthLineData()
        {
            LineStartPoint = _line.Points[0];
            LineEndPoint = _line.Points[1];

            _maxY = Math.Max(LineStartPoint.Y, LineEndPoint.Y);
            _minY = Math.Min(LineStartPoint.Y, LineEndPoint.Y);

            _maxX = Math.Max(LineStartPoint.X, LineEndPoint.X);
            _minX = Math.Min(LineStartPoint.X, LineEndPoint.X);
        }

        #endregion
    }
}
