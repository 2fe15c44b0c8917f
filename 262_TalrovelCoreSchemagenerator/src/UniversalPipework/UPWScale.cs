/*
 * Holds the three scale factors of a placed object, each stored rounded to three decimals by its
 * setter. Equality and hashing compare those rounded values exactly and feed UPWObject's equality.
 * When the sx, sy or sz attribute is missing, Load passes 0, so a factor of 0 here can mean the
 * file had no value.
 */
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// Scale of an object.
    /// </summary>
    public class UPWScale
    {
        private double x;
        private double y;
        private double z;

        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        /// <value>The x.</value>
        public double X
        {
            get
            {
                return x;
            }
            set
            {
                // Rounds with the to-even rule at midpoints before storing; for example, 1.00049
                // becomes 1.0.
                x = Math.Round(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        /// <value>The y.</value>
        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = Math.Round(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets the z.
        /// </summary>
        /// <value>The z.</value>
        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = Math.Round(value, 3);
            }
        }

        #region Equality and compare operators

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(UPWScale a, UPWScale b)
        {
            // A null a equals only a null b; otherwise Equals runs on a, and a null b yields false.
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(UPWScale a, UPWScale b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/>, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // An object of another type makes the unchecked cast throw.
            UPWScale u = (UPWScale)obj;
            // Exact comparison works because both sides were rounded when set; for example, 2.0004
            // and 2.0 are both stored as 2.0.
            return u.x == x && u.y == y && u.z == z;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines the same three rounded values that Equals checks.
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Uses the current culture, so the separator may differ from the point Save writes.
            return String.Format("({0:0.000}, {1:0.000}, {2:0.000})", x, y, z);
        }
        #endregion
    }
}
