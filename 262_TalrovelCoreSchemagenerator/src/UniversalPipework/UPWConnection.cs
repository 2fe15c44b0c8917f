/*
 * Describes one connection point of a placed pipework object: its position, a type string, a
 * layertypes string and a geoheight, plus the object that owns it. UPWDocument.Load builds one for
 * each connection element and adds it to the owner's ConnectionList, and Save writes the same
 * values back. Every value is fixed at construction. Only the coordinates can still change,
 * through the mutable UPWPosition that Position returns.
 */
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// Connection for a universal pipework object.
    /// </summary>
    public class UPWConnection
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; Load always passes the object whose ConnectionList receives
        /// this connection.
        /// </summary>
        private UPWObject parent;
        private double geoheight;
        /// <summary>
        /// Coordinates pass through the UPWPosition setters, so they are held rounded to three
        /// decimals; for example, 1.23456 becomes 1.235.
        /// </summary>
        private UPWPosition position = new UPWPosition();
        private string type = string.Empty;
        private string layertypes = string.Empty;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the parent universal pipework object.
        /// </summary>
        /// <value>The parent.</value>
        public UPWObject Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>The position.</value>
        public UPWPosition Position
        {
            get { return position; }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return type; }
        }

        /// <summary>
        /// Gets the layertypes.
        /// </summary>
        /// <value>The layertypes.</value>
        public string Layertypes
        {
            get { return layertypes; }
        }

        public double Geoheight
        {
            get { return geoheight; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UPWConnection"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        /// <param name="type">The type.</param>
        /// <param name="layertypes">The layertypes.</param>
        /// <param name="geoheight">The geoheight.</param>
        public UPWConnection(UPWObject parent, double x, double y, double z, string type, string layertypes, double geoheight)
        {
            this.parent = parent;
            position.X = x;
            position.Y = y;
            position.Z = z;
            this.type = type;
            this.layertypes = layertypes;
            // geoheight is kept unrounded here; Save only writes it with three decimals.
            this.geoheight = geoheight;
        }

        #endregion Constructors

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // A null type formats as an empty string.
            return String.Format("{0}", type);
        }
    }
}
