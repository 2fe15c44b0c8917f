using System;
using System.Collections.Generic;
using System.Diagnostics;
using Talrovel.Common;
using Teigha.Geometry;


namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Baseclass for all cad api graphic objects.
    /// </summary>
    public abstract class CadGraphicObject : GraphicPrimitive
    {
        /// <summary>
        /// Backing field for Layer. LayerID can also be set directly, so the two can drift apart.
        /// </summary>
        private ICadLayer _layer;

        /// <summary>
        /// Gets or sets the figure which contains domain data.
        /// </summary>
        /// <value>
        /// The figure.
        /// </value>
        public object Figure { get; set; }

        /// <summary>
        /// Gets the number of objects created by cad api.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static long ObjectsCreated { get; private set; }

        /// <summary>
        /// Gets the number of objects deleted by garbage collection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static long ObjectsDeleted { get; private set; }

        /// <summary>
        /// Gets or sets the matrix.
        /// </summary>
        /// <value>
        /// The matrix.
        /// </value>
        public Matrix3d Matrix { get; set; }

        /// <summary>
        /// Gets or sets the center point.
        /// </summary>
        /// <value>
        /// The center point.
        /// </value>
        public virtual Point3d CenterPoint { get; set; }

        /// <summary>
        /// Gets the x data.
        /// </summary>
        /// <value>
        /// The x data.
        /// </value>
        public XData XData => _xDaten[XDataId];

        /// <summary>
        /// Gets the y data.
        /// </summary>
        /// <value>
        /// The y data.
        /// </value>
        public XData YData => _xDaten[YDataId];

        /// <summary>
        /// Gets the entity data.
        /// </summary>
        public XData EntityData => _xDaten[EntityDataId];

        /// <summary>
        /// Gets or sets the format of the cad object.
        /// </summary>
        /// <value>
        /// The format.
        /// </value>
        public CadFormat Format { get; set; }

        /// <summary>
        /// Gets or sets the handle of the cad object.
        /// </summary>
        /// <value>
        /// The handle.
        /// </value>
        public CadHandle Handle { get; set; }

        /// <summary>
        /// Gets or sets the temporary data.
        /// </summary>
        /// <value>
        /// The temporary data.
        /// </value>
        public string TempData { get; set; }

        /// <summary>
        /// Gets or sets the layer in which the cad object is located.
        /// </summary>
        /// <value>
        /// The name of the layer.
        /// </value>
        public string LayerID { get; set; }

        /// <summary>
        /// Setting Layer also copies its LayerId into LayerID. A null value throws when LayerId is
        /// read, before anything is stored.
        /// </summary>
        public ICadLayer Layer
        {
            get => _layer;
            set
            {
                LayerID = value.LayerId;
                _layer = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Only the entry under XDataId is validated; the YData and EntityData entries are not
        /// checked here.
        /// </summary>
        public override void Validate(IDrawing cadDocument)
        {
            XData.ValidateXData(Handle, cadDocument);
        }

        /// <summary>
        /// Gets the XDaten.
        /// </summary>
        /// <value>
        /// XDaten.
        /// </value>
        public IReadOnlyDictionary<string, XData> XDaten => _xDaten;

        /// <summary>
        /// Field dictionary _xDaten which is read only
        /// </summary>
        private readonly Dictionary<string, XData> _xDaten = new Dictionary<string, XData>();

        /// <summary>
        /// Indicates XDataId
        /// </summary>
        public static string XDataId = "DENX";

        /// <summary>
        /// Indicates YDataId
        /// </summary>
        public static string YDataId = "DENY";

        /// <summary>
        /// Indicates EntityDataId
        /// </summary>
        public static string EntityDataId = "EntityData";

        /// <summary>
        /// Indicates XDataValue
        /// </summary>
        public static string XDataValue = "DEND";

        /// <summary>
        /// Indicates YDataValue
        /// </summary>
        public static string YDataValue = "DEND2";

        /// <summary>
        /// Indicates EntityDataValue
        /// </summary>
        public static string EntityDataValue = "DEND3";

        /// <summary>
        /// Represent a dictionary with X-Data and Y-Data id and value
        /// </summary>
        public static readonly IDictionary<string, string> XDataIdList = new Dictionary<string, string>
        {
            {XDataId, XDataValue},
            {YDataId, YDataValue},
            {EntityDataId, EntityDataValue}
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="CadGraphicObject"/> class.
        /// </summary>
        public CadGraphicObject()
        {
            // This count is static and is not synchronized, so instances created on several
            // threads at once may be undercounted.
            ObjectsCreated++;
            // Each new object starts with an empty handle. Objects with equal handles compare
            // equal under ==, so all fresh objects are equal to one another.
            Handle = (CadHandle)string.Empty;
            // Objects are placed on layer "0" until a layer is assigned.
            LayerID = "0";
            IsVisible = true;
            Matrix = Matrix3d.Identity;
            Format = new CadFormat();

            // Erstellung der xData-Objekte
            foreach (var xdata in XDataIdList)
            {
                // Creates one XData entry per key in XDataIdList, so the XData, YData and
                // EntityData lookups always find their key.
                _xDaten.Add(xdata.Key,new XData(xdata.Key, xdata.Value));
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="CadGraphicObject"/> class.
        /// </summary>
        ~CadGraphicObject()
        {
            // Runs on the finalizer thread, so this count is only approximate.
            ObjectsDeleted++;
        }

        /// <summary>
        /// Assigns all XData from another cad graphic object after create a new instance.
        /// </summary>
        /// <param name="other">The other instance of <see cref="CadGraphicObject"/>.</param>
        public void AssignXData(CadGraphicObject other)
        {
            foreach (string id in XDataIdList.Keys)
            {
                // Both objects hold every key from XDataIdList, so these lookups do not miss.
                XDaten[id].Assign(other.XDaten[id]);
            }
        }

        /// <summary>
        /// Assigns the XData of the given ID from another cad graphic object after create a new instance.
        /// </summary>
        /// <param name="other">The other instance of <see cref="CadGraphicObject"/>.</param>
        /// <param name="key">The id of the x-Data.</param>
        public void AssignXData(CadGraphicObject other, string key)
        {
            // Throws KeyNotFoundException if the key is not one of the XDataIdList keys.
            XDaten[key].Assign(other.XDaten[key]);
        }

        /// <summary>
        /// Tells whether the cad objects is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(CadGraphicObject leftSide, CadGraphicObject rightSide)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(leftSide, rightSide))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (leftSide is null || rightSide is null)
            {
                return false;
            }

            // Identity is by handle, unlike Equals, which compares references. For two distinct
            // objects, == and Equals can therefore give different answers.
            return leftSide.Handle == rightSide.Handle;
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(CadGraphicObject leftSide, CadGraphicObject rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // GetHashCode follows the handle so that objects equal under == also hash the same.
            if (Handle == null)
            {
                return base.GetHashCode();
            }

            return Handle.GetHashCode();
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <summary>
        /// Gets the transformed center point.
        /// </summary>
        /// <param name="blockRef">The block reference.</param>
        /// <returns>The transformed <see cref="CenterPoint"/>.</returns>
        public virtual Point3d GetTransformedCenterPoint(CadBlockReference blockRef)
        {
            return CenterPoint.TransformBy(blockRef.Matrix);
        }

        /// <summary>
        /// Transforms this instance by the specified transform matrix.
        /// </summary>
        /// <param name="transformMatrix">The transform matrix.</param>
        /// <exception cref="NotSupportedException">Should not be called.</exception>
        public virtual void TransformBy(Matrix3d transformMatrix)
        {
            // Subclasses that support moving must override this, because Move calls it.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Moves the specified translation.
        /// </summary>
        /// <param name="translation">The translation.</param>
        public void Move(Vector3d translation)
        {
            // Move first undoes Matrix, then translates, then reapplies Matrix, so the translation
            // takes place in the object's local frame.
            var originalPosition = Matrix;
            // Matrix.Inverse throws if Matrix is singular.
            TransformBy(Matrix.Inverse());
            TransformBy(Matrix3d.Displacement(translation));
            TransformBy(originalPosition);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            string msg = string.Format("Handle={0}\n", Handle);
            return (msg + string.Format("LayerID={0}\n", this.LayerID)) +
                   this.ToStringSubClassInfo();
        }

        /// <summary>
        /// Returns the base data of the instance.
        /// </summary>
        /// <returns>
        /// The base data from this instance.
        /// </returns>
        public virtual string ToStringSubClassInfo()
        {
            return string.Format("{0}", GetType().Name);
        }

        /// <summary>
        /// Initialize internal scale data.
        /// </summary>
        public virtual void InitScaleData()
        {
        }

        /// <summary>
        /// Multiply internal scale data.
        /// </summary>
        /// <param name="scaleFactor">Scale factor for multiplication.</param>
        public virtual void MultiplyScaleData(double scaleFactor)
        {
        }

        /// <summary>
        /// Divide internal scale data.
        /// </summary>
        /// <param name="scaleFactor">Scale factor for division.</param>
        public virtual void DivideScaleData(double scaleFactor)
        {
        }

        /// <summary>
        /// Applies the internal scale data onto the original primitive.
        /// </summary>
        public virtual void AssignScaleData()
        {
        }
    }
}
