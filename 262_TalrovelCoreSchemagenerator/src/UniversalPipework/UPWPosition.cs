/*
 * Holds a point in three dimensions whose coordinates are always stored rounded to three decimals,
 * because each setter rounds before storing. Equality compares the stored values exactly, so two
 * positions that round alike are equal, and the hash is built from the same three values.
 * UPWObject and UPWConnection each own one, and UPWObject's equality relies on these operators.
 */
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// A three dimensional position.
    /// </summary>
    public class UPWPosition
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
                // Math.Round with three digits uses the to-even rule at midpoints; for example,
                // 1.23456 is stored as 1.235.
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
        public static bool operator ==(UPWPosition a, UPWPosition b)
        {
            // Two nulls are equal; a null on only one side gives false.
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
        public static bool operator !=(UPWPosition a, UPWPosition b)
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
            // obj must be a UPWPosition, since the cast is unchecked.
            UPWPosition u = (UPWPosition)obj;
            // Exact comparison is enough because both sides were rounded on assignment; for
            // example, 0.1 + 0.2 is stored as 0.3 and equals a coordinate set to 0.3.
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
            // XOR of the three component hashes, consistent with Equals.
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
            // Uses the current culture, unlike Save, so the decimal separator can be a comma on
            // some machines.
            return String.Format("({0:0.000}, {1:0.000}, {2:0.000})", x, y, z);
        }
        #endregion
    }
}
