/*
 * Represents one insertion of a block: a CadGraphicObject that points at a CadBlock both by object
 * and by name. Its placement lives in a ScaleData struct that holds a single transformation
 * matrix. CenterPoint and Position both read the translation part of that matrix, so the insertion
 * point and the reported centre are the same value. ReferencedBlock and ReferencedBlockName are
 * stored separately, and nothing in this class keeps them in step. ToStringSubClassInfo reports
 * the position and the referenced name for text output.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class CadBlockReference : CadGraphicObject, ISupportsFiltering, IRotateableObject
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.BlockRef;
        /// <summary>
        /// A public mutable struct field. Copying it into a local gives a separate copy, so a
        /// placement change only takes effect when it is written to this field itself.
        /// </summary>
        public ScaleData _scaleData;
        #region Fields

        /// <summary>
        /// Separate from the HasAttributes flag on the referenced CadBlock. This class just stores
        /// whatever callers assign.
        /// </summary>
        private bool hasAttributes;
        /// <summary>
        /// The block definition this reference points to. It is not created or owned here.
        /// </summary>
        private CadBlock referencedBlock;
        /// <summary>
        /// The name of the referenced block, kept independently of referencedBlock.
        /// </summary>
        private string referencedBlockName;
        #endregion

        #region Properties

        /// <summary>
        /// For a block reference, the centre is the insertion point taken from the matrix, not the
        /// middle of the block's geometry.
        /// </summary>
        public override Point3d CenterPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the translation part of the placement matrix, which is the same value
                // Position returns.
                return _scaleData._matrix.Translation;
            }
        }

        public bool HasAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasAttributes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hasAttributes = value;
            }
        }

        /// <summary>
        /// The getter reads the same matrix translation as CenterPoint, so the two properties
        /// always agree.
        /// </summary>
        public Point3d Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _scaleData._matrix.Translation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Plain storage. Assigning a block here does not update ReferencedBlockName.
        /// </summary>
        public CadBlock ReferencedBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return referencedBlock;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                referencedBlock = value;
            }
        }

        /// <summary>
        /// This is the name that ToStringSubClassInfo prints. It can be set without ReferencedBlock
        /// ever being assigned.
        /// </summary>
        public string ReferencedBlockName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return referencedBlockName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                referencedBlockName = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRotationX(double value)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRotationY(double value)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRotationZ(double value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveRotationX()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveRotationY()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveRotationZ()
        {
        }

        public double RotationX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double RotationY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double RotationZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double Scale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double ScaleX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double ScaleY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double ScaleZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        #endregion

        #region Overrides of CadGraphicObject

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssignScaleData()
        {
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadBlockReference()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadBlockReference(CadBlock referencedBlock, Point3d position, double scale = 1)
        {
        }

        #endregion

        #region Overrides of CadGraphicObject

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DivideScaleData(double scaleFactor)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BoundingBox GetBoundingBox()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadPolyLine GetBoundingLine2d()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BoundingBox GetTransformedBoundingBox(Matrix3d matTransformation)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitScaleData()
        {
        }

        /// <summary>
        /// Test whether a point is INSIDE geometric transformed boundary or NOT.
        /// </summary>
        /// <param name="point"> point in cad coordinate to be tested </param>
        /// <returns> true if the point is inside the CadObject or false if not </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsPointOn(Point3d point)
        {
            return true;
        }

        /// <summary>
        /// Multiply scale data with a scale factor.
        /// </summary>
        /// <param name="scaleFactor"> scale factor </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void MultiplyScaleData(double scaleFactor)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToStringSubClassInfo()
        {
            // Prints only X and Y, followed by a trailing newline. For example, a position of (10,
            // 20, 5) and the name "Door" give "[Pos X: 10 Pos Y: 20 Block Name: Door]".
            // string.Format with no provider uses the current culture, so decimal separators
            // depend on the machine's settings. A null name prints as empty text.
            return string.Format("[Pos X: {0} Pos Y: {1} Block Name: {2}]\n", Position.X, Position.Y, ReferencedBlockName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void TransformBy(Matrix3d transformMatrix)
        {
        }

        #endregion

        #region IRotateableObject members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotateZ(double angleInDegrees)
        {
        }



        #endregion

        /// <summary>
        /// Holds the whole placement of the reference as one matrix. Its translation part supplies
        /// the insertion point for Position and CenterPoint.
        /// </summary>
        public struct ScaleData
        {
            /// <summary>
            /// Public field, so callers write the placement directly rather than through a setter.
            /// </summary>
            public Matrix3d _matrix;
        }
    }
}
