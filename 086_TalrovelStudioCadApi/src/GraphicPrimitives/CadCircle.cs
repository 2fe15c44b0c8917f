/*
 * Represents a circle as a CadGraphicObject. Its centre and radius are kept in a public ScaleData
 * struct, and a CircularArc3d geometry object is kept separately behind its own property.
 * CenterPoint reads the centre from ScaleData, and ToStringSubClassInfo builds its text from the
 * same struct. The two-argument constructor passes its values on to SetCenterPointAndRadius.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class CadCircle : CadGraphicObject, ISupportsFiltering
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Circ;
        #region Fields

        /// <summary>
        /// Backing field for CircularArc3d. It is not linked to _scaleData.
        /// </summary>
        private CircularArc3d circularArc3d;
        /// <summary>
        /// Public mutable struct that holds the centre and radius read by CenterPoint and
        /// ToStringSubClassInfo. Changes only take effect when written to this field itself, not to
        /// a copy of it.
        /// </summary>
        public ScaleData _scaleData;
        #endregion

        #region Properties

        /// <summary>
        /// Get the point in the middle of the circle
        /// </summary>
        public override Point3d CenterPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the centre stored in ScaleData, not the centre of the CircularArc3d
                // property.
                return _scaleData._center;
            }
        }

        /// <summary>
        /// Stored and returned exactly as given. Setting it leaves _scaleData untouched, so this
        /// arc and CenterPoint can disagree.
        /// </summary>
        public CircularArc3d CircularArc3d
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return circularArc3d;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                circularArc3d = value;
            }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadCircle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadCircle(Point3d centerPoint, double radius)
        {
            // Passes the centre and radius on rather than writing the fields directly.
            SetCenterPointAndRadius(centerPoint, radius);
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToStringSubClassInfo()
        {
            // Only the X coordinate of the centre is printed under the Center label. For example,
            // centre (3, 4, 0) with radius 2 gives "[Center: 3, Radius: 2]". Numbers are formatted
            // with the current culture.
            return string.Format("[Center: {0}, Radius: {1}]", CenterPoint.X, _scaleData._radius);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCenterPointAndRadius(Point3d centerPoint, double radius)
        {
        }

        #region Overrides of CadGraphicObject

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

        /// <summary>
        /// Assigns a transformation returned from other functions to the object.
        /// </summary>
        /// <param name="transformMatrix"> transformation matrix </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void TransformBy(Matrix3d transformMatrix)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoundingBox CalculateBoundingBox(CircularArc3d circularArc3D)
        {
            return null;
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

        #endregion
        
        /// <summary>
        /// Groups the values that define the circle's placement and size.
        /// </summary>
        public struct ScaleData
        {
            /// <summary>
            /// Centre of the circle. CenterPoint returns this value.
            /// </summary>
            public Point3d _center;
            /// <summary>
            /// Radius of the circle. ToStringSubClassInfo prints this value.
            /// </summary>
            public double _radius;
        }

    }
}
