/*
 * Describes one placed part on a layer: identifiers, position, rotation and scale, a data type, a
 * length, the angle45 and angle90 values, a technical-data string and its connection points.
 * UPWDocument.Load creates each one with its layer as parent and then fills ConnectionList, and
 * Save reads the same values back out. Every value is fixed at construction except Selected, the
 * mutable coordinate objects and the connection list. Equality looks only at the symbol ID and the
 * placement, comparing coordinates that are already rounded to three decimals.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// A object in a UPW product.
    /// </summary>
    public class UPWObject
    {
        /// <summary>
        /// Set once by the constructor; Load passes the layer whose Objects list receives this
        /// object.
        /// </summary>
        private UPWLayer parent;
        /// <summary>
        /// Created with the object and handed out only by reference; Load appends connections to it
        /// after construction.
        /// </summary>
        private List<UPWConnection> _connectionList = new List<UPWConnection>();
        private string id = string.Empty;
        private string cls = string.Empty;
        private string symid = string.Empty;
        /// <summary>
        /// The placement objects are created here and never replaced, so the constructor sets their
        /// components, which rounds each to three decimals.
        /// </summary>
        private UPWPosition position = new UPWPosition();
        private UPWRotation rotation = new UPWRotation();
        private UPWScale scale = new UPWScale();
        private UPWObjectDataType dataType;
        /// <summary>
        /// Unlike the placement values, length is stored as given, without rounding.
        /// </summary>
        private double length;
        private int angle45;
        private int angle90;
        /// <summary>
        /// Empty by default; Load passes an empty string when the attribute is missing.
        /// </summary>
        private string technicalData = string.Empty;

        /// <summary>
        /// Gets the parent UPWLayer.
        /// </summary>
        /// <value>The parent.</value>
        public UPWLayer Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Gets the connectors.
        /// </summary>
        /// <value>The connectors.</value>
        public List<UPWConnection> ConnectionList
        {
            get { return _connectionList; }
        }

        /// <summary>
        /// Gets if the object is selected in the UPW 3D view.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public string ID
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the class.
        /// </summary>
        /// <value>The class.</value>
        public string Class
        {
            get { return cls; }
        }

        /// <summary>
        /// Gets the symbol id.
        /// </summary>
        /// <value>The symbol id.</value>
        public string SymID
        {
            get { return symid; }
        }

        /// <summary>
        /// Gets the position.
        /// </summary>
        public UPWPosition Position
        {
            get { return position; }
        }

        /// <summary>
        /// Gets the rotation.
        /// </summary>
        public UPWRotation Rotation
        {
            get { return rotation; }
        }

        /// <summary>
        /// Gets the scale.
        /// </summary>
        public UPWScale Scale
        {
            get { return scale; }
        }

        /// <summary>
        /// Gets the data type of this object.
        /// </summary>
        public UPWObjectDataType DataType
        {
            get { return dataType; }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>The length.</value>
        public double Length
        {
            get { return length; }
        }

        /// <summary>
        /// Gets the angle45.
        /// </summary>
        /// <value>The angle45.</value>
        public int Angle45
        {
            get { return angle45; }
        }

        /// <summary>
        /// Gets the angle90.
        /// </summary>
        /// <value>The angle90.</value>
        public int Angle90
        {
            get { return angle90; }
        }

        /// <summary>
        /// Gets the technical data.
        /// </summary>
        /// <value>The technical data.</value>
        public string TechnicalData
        {
            get { return technicalData; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UPWObject"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="id">The id.</param>
        /// <param name="cls">The cls.</param>
        /// <param name="symid">The symid.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        /// <param name="rx">The rx.</param>
        /// <param name="ry">The ry.</param>
        /// <param name="rz">The rz.</param>
        /// <param name="sx">The sx.</param>
        /// <param name="sy">The sy.</param>
        /// <param name="sz">The sz.</param>
        /// <param name="dataType">The data type.</param>
        /// <param name="length">The length.</param>
        /// <param name="angle45">The angle45.</param>
        /// <param name="angle90">The angle90.</param>
        /// <param name="technicalData">The technical data.</param>
        public UPWObject(UPWLayer parent, string id, string cls, string symid, double x, double y, double z, double rx, double ry, double rz, double sx, double sy, double sz, UPWObjectDataType dataType, double length, int angle45, int angle90, string technicalData)
        {
            // Each coordinate goes through its component setter, so x = 2.34567 is stored as
            // 2.346; length, angles, data type and strings are stored unchanged.
            this.parent = parent;
            this.id = id;
            this.cls = cls;
            this.symid = symid;
            position.X = x;
            position.Y = y;
            position.Z = z;
            rotation.X = rx;
            rotation.Y = ry;
            rotation.Z = rz;
            scale.X = sx;
            scale.Y = sy;
            scale.Z = sz;
            this.dataType = dataType;
            this.length = length;
            this.angle45 = angle45;
            this.angle90 = angle90;
            this.technicalData = technicalData;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // For example, class Tee with id A1 gives Tee - [A1].
            return String.Format("{0} - [{1}]", cls, id);
        }

        #region Equality member functions

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(UPWObject a, UPWObject b)
        {
            // Delegates to Equals on the left operand; a null a equals only a null b.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(UPWObject a, UPWObject b)
        {
            // Plain negation of ==, so the same matching rules apply.
            return !(a == b);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/>, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // obj must be a UPWObject; the cast is unchecked, so another type throws an
            // InvalidCastException.
            if (obj == null) return false;
            UPWObject u = (UPWObject)obj;
            // ID, class, data type, length, angles, technical data, connections and Selected are
            // ignored, so two parts with different IDs but the same symbol at the same rounded
            // placement are equal; for example, positions with x = 1.0004 and x = 1.0 both hold
            // 1.0 and match.
            return u.symid == symid && u.position == position && u.rotation == rotation && u.scale == scale;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines exactly the fields Equals compares, so equal objects hash alike; because
            // the placement objects are mutable, moving an object while it sits in a hash-based
            // collection changes its hash.
            return symid.GetHashCode() ^ position.GetHashCode() ^ rotation.GetHashCode() ^ scale.GetHashCode();
        }

        #endregion
    }
}
