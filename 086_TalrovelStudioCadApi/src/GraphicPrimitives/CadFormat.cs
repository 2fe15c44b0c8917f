/*
 * Bundles a color, a line type and a line weight, each defaulting to its ByLayer value. Equality
 * compares the three parts with their own Equals, and the hash XORs their hashes. The operators
 * handle null and identical references first and then route through Equals.
 */
using Talrovel.Studio.CadApi.ViewHost;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    /// <summary>
    /// A <see cref="CadFormat"/> is the combination of a <see cref="CadColor"/>, <see cref="CadLineType"/> and <see cref="CadLineWeight"/>.
    /// It is used to markup <see cref="CadGraphicObject"/>s and the <see cref="GraphicPrimitive"/>s they contain.
    /// </summary>
    public class CadFormat
    {
        #region fields

        private CadColor _color;

        private CadLineType _lineType;

        private CadLineWeight _lineWeight;

        #endregion

        #region properties

        /// <summary>
        /// The color of the <see cref="CadFormat"/>.
        /// </summary>
        public CadColor Color
        {
            get { return this._color; }
            private set { this._color = value; }
        }

        /// <summary>
        /// The line type of the <see cref="CadFormat"/>.
        /// </summary>
        public CadLineType LineType
        {
            get { return this._lineType; }
            private set { this._lineType = value; }
        }

        /// <summary>
        /// The line weight of the <see cref="CadFormat"/>.
        /// </summary>
        public CadLineWeight LineWeight
        {
            get { return this._lineWeight; }
            private set { this._lineWeight = value; }
        }

        #endregion

        #region constructors

        public CadFormat()
            : this(CadColor.ByLayer, CadLineType.ByLayer, CadLineWeight.ByLayer)
        {
        }

        /// <summary>
        /// Any omitted or null argument falls back to ByLayer, so no part is null after
        /// construction. A call with no arguments binds to the parameterless constructor, which
        /// gives the same result.
        /// </summary>
        public CadFormat(CadColor color = null, CadLineType lineType = null, CadLineWeight lineWeight = null)
        {
            this.Color = color ?? CadColor.ByLayer;
            this.LineType = lineType ?? CadLineType.ByLayer;
            this.LineWeight = lineWeight ?? CadLineWeight.ByLayer;
        }

        #endregion

        #region methods

        public override int GetHashCode()
        {
            // XOR ignores order. Equal formats hash alike as long as each part's GetHashCode
            // agrees with its Equals.
            return this.Color.GetHashCode() ^ this.LineType.GetHashCode() ^ this.LineWeight.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            CadFormat format = obj as CadFormat;

            // A null argument or one that is not a CadFormat is unequal.
            if (format == null)
                return false;

            return this.Color.Equals(format.Color) && this.LineType.Equals(format.LineType) && this.LineWeight.Equals(format.LineWeight);
        }

        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1025:CodeMustNotContainMultipleWhitespaceInARow", Justification = "Reviewed.")]
        public static bool operator ==(CadFormat a, CadFormat b)
        {
            // Catches the same instance and two nulls before any member is accessed.
            if (object.ReferenceEquals(a, b))
                return true;

            // The casts to object make these plain reference checks. Comparing to null through the
            // overloaded operator would call this operator again.
            if (((object)a == null) || ((object)b == null))
                return false;

            return a.Equals(b);
        }

        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1025:CodeMustNotContainMultipleWhitespaceInARow", Justification = "Reviewed.")]
        public static bool operator !=(CadFormat a, CadFormat b)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(a == b);
        }

        #endregion
    }
}
