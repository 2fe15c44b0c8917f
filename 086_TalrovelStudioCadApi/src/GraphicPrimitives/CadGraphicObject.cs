/*
 * Abstract base for drawing objects that holds their shared attributes (handle, layer, format,
 * extended data, visibility, matrix) and defines identity and geometry hooks for subclasses.
 * Equality, inequality and hashing all go through Handle, so two separate instances count as the
 * same object when their handles are equal. Geometry changes flow through the virtual TransformBy.
 * Move wraps a translation in a displacement matrix and calls TransformBy, so a subclass override
 * also moves its own geometry. The scale-data methods are empty hooks that subclasses fill in.
 * Validate checks only dimension objects.
 */
using System;
using Talrovel.Studio.CadGraphicUtilities;
using Talrovel.Studio.DomainTypes.Cad;
using VectorDraw.Professional.vdFigures;
using Utilities.MiscellaneousUtilities.Exceptions;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public abstract partial class CadGraphicObject: GraphicPrimitive
    {
        #region public properties
        public object Figure { get; set; }
        public static long ObjectsCreated { get; private set; }
        public static long ObjectsDeleted { get; private set; }

        public Matrix3d Matrix { get { return _matrix; } set { _matrix = value; } }

        public virtual Point3d CenterPoint { get; set; }
        #endregion public properties


        #region private fields
        private Matrix3d _matrix;
        private XData _xData;
        private CadFormat _format;
        private CadHandle _handle;
        private string _layerID;
        private CadLayer _layer;
        private bool _isVisible;
        private bool _doNotUseAdapterScaleFactor;
         #endregion private fields


        #region Validation - public override
        /// <summary>
        /// Validates the specified cad document.
        /// </summary>
        /// <param name="cadDocument">The cad document.</param>
        public override void Validate(Talrovel.Studio.CadApi.DocumentHandling.CadDocument cadDocument)
        {
            // Only dimension objects are checked, and every other subclass passes. A dimension
            // still carrying the default dimension style ID is rejected with a UiExceptions whose
            // message includes its handle, so a real style must be assigned before validation.
            if (this is CadDimension)
            {
                var dim = this as CadDimension;

                if (dim.StyleID == Studio.CadGraphicUtilities.DimensionStyle.DEFAULT_STYLE_ID)
                {
                    throw new UiExceptions(
                        String.Format(
                            @"Wichtige Dimension mit der Handle {0} hat den falschen StyleID.",
                            this.Handle.ToString()));
                }
            }
        }
        #endregion Validation - public override
        #region public properties

        public XData XData
        {
            get { return _xData; }
            set
            {
                _xData = value;
            }
        }

        public CadFormat Format
        {
            get { return _format; } 
            set
            {
                _format = value;
            }
        }

        public CadHandle Handle
        {
            get { return _handle; }
            set { _handle = value; }
        }

        // ReSharper disable InconsistentNaming
        public string LayerID
             // ReSharper restore InconsistentNaming
        {
            get { return _layerID; }
            set { _layerID = value; }
        }
        
        public CadLayer Layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; } set { _isVisible = value; }
        }


        #endregion public properties

        public override Boolean DoNotUseAdapterScaleFactor
        {
            get { return _doNotUseAdapterScaleFactor; }
            set { _doNotUseAdapterScaleFactor = value; }
        }
        #region constructors

        public CadGraphicObject()
        {
        }

        #endregion constructors

        #region public methods

        /// <summary>
        /// The base default accepts every object, and subclasses can override it to reject
        /// themselves.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        #region operator == (equality of object references)
        /// <summary>
        /// Identity is by handle, not by reference: two distinct instances are equal when their
        /// Handle values are Equal. Reference-equal operands, including two nulls, give true. A
        /// single null operand gives false. A null left handle gives false, so an object without a
        /// handle equals only itself.
        /// </summary>
        public static bool operator == (CadGraphicObject leftSide, CadGraphicObject rightSide)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(leftSide, rightSide))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)leftSide == null) || ((object)rightSide == null))
            {
                return false;
            }

            return (object)leftSide.Handle != null && Equals(leftSide.Handle, rightSide.Handle);
        }
        #endregion operator == (equality of object references)

        #region operator != (inequality of object references)
        public static bool operator !=(CadGraphicObject leftSide, CadGraphicObject rightSide)
        {
            return !(leftSide == rightSide);
        }
        #endregion operator != (inequality of object references)

        #region GetHashCode - public override

        /// <summary>
        /// Hashes only the handle, to match the handle-based equality. Handle must be set before
        /// the object is hashed, because a null handle throws here.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = this.Handle.GetHashCode();
            return hashCode;
        }
        #endregion GetHashCode - public override

        #region Equals - public override

        /// <summary>
        /// Any obj that is not a CadGraphicObject becomes null after the as-cast. It then compares
        /// unequal, because this is never null inside an instance method.
        /// </summary>
        public override bool Equals(object obj)
        {
            var leftSide = this;
            var rightSide = obj as CadGraphicObject;

            return leftSide == rightSide;
        }
        #endregion Equals - public override

        #region GetTransformedCenterPoint - public virtual Point3d
        /// <summary>
        /// Maps the center through the block reference's matrix without changing this object's
        /// CenterPoint. blockRef must not be null.
        /// </summary>
        public virtual Point3d GetTransformedCenterPoint(CadBlockReference blockRef)
        {
            return this.CenterPoint.TransformBy(blockRef.Matrix);
        }

        #endregion GetTransformedCenterPoint - public virtual Point3d

        #region TransformBy(Matrix3d transformMatrix) - public virtual

        /// <summary>
        /// The base transform moves only CenterPoint. Subclasses with more geometry override this
        /// and call it, as CadText does.
        /// </summary>
        public virtual void TransformBy(Matrix3d transformMatrix)
        {
            this.CenterPoint = this.CenterPoint.TransformBy(transformMatrix);
        }
        #endregion TransformBy(Matrix3d transformMatrix) - public virtual

        #region Move translates the CadGraphicsObject by the given vector3d - public
        /// <summary>
        /// Example: the vector (1,2,0) moves a center at (3,3,0) to (4,5,0), plus whatever else the
        /// subclass's TransformBy moves.
        /// </summary>
        public void Move(Vector3d translation)
        {
            this.TransformBy(Matrix3d.Displacement(translation));
        }
        #endregion Move translates the CadGraphicsObject by the given vector3d - public
        #region ToString - public override 
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override String ToString()
        {
            return
                this.ToStringSubClassInfo() +
                this.ToStringLayerInfo();
        }
        #endregion ToString - public override

        #region ToStringSubClassInfo - public virtual

        /// <summary>
        /// Subclasses override this so that their own description comes before the layer text that
        /// ToString appends.
        /// </summary>
        public virtual String ToStringSubClassInfo()
        {
            return @" \CadGraphicObjectInfo\";
        }
        #endregion ToStringSubClassInfo - public virtual


        #region InitScaleData - public virtual

        /// <summary>
        /// Scale-data hooks do nothing by default. CadText overrides them to snapshot its height
        /// and position, scale them, and restore them.
        /// </summary>
        public virtual void InitScaleData() {}
        #endregion InitScaleData - public virtual

        #region MultiplyScaleData - public virtual

        public virtual void MultiplyScaleData(double scaleFactor) { }
        #endregion MultiplyScaleData - public virtual

        #region DivideScaleData - public virtual

        public virtual void DivideScaleData(double scaleFactor) { }
        #endregion DivideScaleData - public virtual

        #region AssignScaleData - public virtual

        public virtual void AssignScaleData() { }
        #endregion AssignScaleData - public virtual


        #endregion public methods
    }
}
