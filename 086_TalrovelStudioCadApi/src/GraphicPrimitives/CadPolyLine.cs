/*
 * Represents a polyline as a CadGraphicObject. It carries hatch settings (a pattern index and a
 * scale), a PolylineCurve3d geometry object, and a public ScaleData struct with a point array, a
 * point count and a scale factor. Both point-taking constructors forward to the matching SetPoints
 * overload: one takes a params array and the other a Point3dCollection. The class also overrides
 * the IsValid and Validate(CadDocument) checks from CadGraphicObject. The hatch properties and the
 * curve property are plain storage and do not affect one another.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class CadPolyLine : CadGraphicObject, ISupportsFiltering
    {
        /// <summary>
        /// Backing field for HatchPattern. The base property reads and writes it directly.
        /// </summary>
        private HatchPatternIndex _hatchPattern;
        /// <summary>
        /// Public mutable struct that holds the polyline's points and scale. Changes only take
        /// effect when written to this field itself, not to a copy of it.
        /// </summary>
        public ScaleData _scaleData;
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Polyline;
        #region Fields

        /// <summary>
        /// Backing field for HatchScale. Its default is 0 until a value is set.
        /// </summary>
        private double _hatchScale;
        /// <summary>
        /// Backing field for PolylineCurve3d. It is separate from the points in _scaleData.
        /// </summary>
        private PolylineCurve3d _polylineCurve3d;
        #endregion

        #region Properties

        /// <summary>
        /// Virtual, so subclasses can override how the pattern is stored or derived. This base
        /// version just stores the value.
        /// </summary>
        public virtual HatchPatternIndex HatchPattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hatchPattern;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hatchPattern = value;
            }
        }

        /// <summary>
        /// Stored as given with no range check, so zero or negative scales are kept as they are.
        /// </summary>
        public double HatchScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hatchScale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hatchScale = value;
            }
        }

        /// <summary>
        /// Stored and returned exactly as given. Assigning a curve does not change the points held
        /// in _scaleData.
        /// </summary>
        public PolylineCurve3d PolylineCurve3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _polylineCurve3d;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _polylineCurve3d = value;
            }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadPolyLine()
        {
        }

        /// <summary>
        /// The params form accepts separate arguments: new CadPolyLine(a, b, c) passes a
        /// three-element array. Calling it with no points at all passes an empty array, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadPolyLine(params Point3d[] points)
        {
            SetPoints(points);
        }

        /// <summary>
        /// Calls the Point3dCollection overload of SetPoints, not the params one, because the
        /// argument type matches that overload exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadPolyLine(Point3dCollection points)
        {
            SetPoints(points);
        }

        #endregion

        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPoints(params Point3d[] points)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPoints(Point3dCollection pointList)
        {
        }

        #endregion

        #region Overrides of CadGraphicObject

        public override Point3d CenterPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Point3d.Origin;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BoundingBox GetBoundingBox()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void TransformBy(Matrix3d transformMatrix)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsPointOn(Point3d point)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point3d[] GetPoints()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToStringSubClassInfo()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitScaleData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void MultiplyScaleData(double scaleFactor)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DivideScaleData(double scaleFactor)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssignScaleData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetArea(double documentScaleFactor)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetBoundary(double documentScaleFactor)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsValid()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Validate(CadDocument cadDocument)
        {
        }

        #endregion

        /// <summary>
        /// Groups the point data that defines the polyline's shape and its scaling.
        /// </summary>
        public struct ScaleData
        {
            /// <summary>
            /// The vertex array.
            /// </summary>
            public Point3d[] _pointArray;
            /// <summary>
            /// A separate field from _pointArray. It is not tied to the array's Length
            /// automatically, so any code that changes one has to update the other itself.
            /// </summary>
            public int _numberOfPoints;
            /// <summary>
            /// A scale factor stored next to the points. Unlike the other fields, its name has no
            /// leading underscore.
            /// </summary>
            public double scaleFactor;
        }
    }
}
