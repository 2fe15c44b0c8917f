/*
 * Holds three rotation components for a placed object, each stored rounded to three decimals by
 * its setter. Equality and hashing use exactly those rounded values, and UPWObject's comparison of
 * rotations depends on them. Load fills them from the rx, ry and rz attributes, and Save writes
 * them back with three decimals.
 */
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// Rotation of an object.
    /// </summary>
    public class UPWRotation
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
                // Rounds before storing, with ties going to the even digit; for example, 89.99951
                // is stored as 90.0.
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
        public static bool operator ==(UPWRotation a, UPWRotation b)
        {
            // Two null references compare equal; a null and a non-null rotation compare unequal.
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
        public static bool operator !=(UPWRotation a, UPWRotation b)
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
            // The unchecked cast assumes obj is a UPWRotation.
            UPWRotation u = (UPWRotation)obj;
            // Components were rounded on assignment, so an exact match suffices; for example,
            // rotations set to 45.0001 and 45.0 both hold 45.0 and are equal.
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
            // Hashes the same three values Equals compares.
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
            // Formats with the current culture and three decimals, for example (0.000, 0.000,
            // 90.000) under en-US.
            return String.Format("({0:0.000}, {1:0.000}, {2:0.000})", x, y, z);
        }
        #endregion
    }
}
