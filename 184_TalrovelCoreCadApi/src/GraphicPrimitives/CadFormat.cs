namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    using Talrovel.Common;
    using Talrovel.Common.DomainTypes;
    using Talrovel.Core.CadApi.CadFormat;

    /// <summary>
    /// Definition of a cad format which consists of <see cref="CadColor"/>, <see cref="CadLineType"/> and <see cref="CadLineWeight"/>.
    /// </summary>
    public class CadFormat
    {
        #region Properties

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public CadColor Color { get; private set; }

        /// <summary>
        /// Gets or sets the line type.
        /// </summary>
        /// <value>
        /// The line type.
        /// </value>
        public CadLineType LineType { get; private set; }

        /// <summary>
        /// Gets or sets the line weight.
        /// </summary>
        /// <value>
        /// The line weight.
        /// </value>
        public CadLineWeight LineWeight { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CadFormat"/> class with <see cref="CadColors.ByLayer"/> as <see cref="Color"/>
        /// <see cref="CadLineTypes.ByLayer"/> as <see cref="LineType"/> and <see cref="CadLineWeights.ByLayer"/> as <see cref="LineWeight"/>.
        /// </summary>
        public CadFormat()
        {
            // Each part defaults to the ByLayer value, so the object takes its appearance from its
            // layer.
            Color = CadColors.ByLayer;
            LineType = CadLineTypes.ByLayer;
            LineWeight = CadLineWeights.ByLayer;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CadFormat"/> class.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <param name="lineType">Type of the line.</param>
        /// <param name="lineWeight">The line weight.</param>
        public CadFormat(CadColor color = null, CadLineType lineType = null, CadLineWeight lineWeight = null)
        {
            // A null argument falls back to ByLayer, so no property of an instance is ever null.
            Color = color ?? CadColors.ByLayer;
            LineWeight = lineWeight ?? CadLineWeights.ByLayer;
            LineType = lineType ?? CadLineTypes.ByLayer;
        }

        #endregion

        #region Methods

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Combines the three parts with XOR, so the order of the parts does not affect the
            // hash.
            return Color.GetHashCode() ^ LineType.GetHashCode() ^ LineWeight.GetHashCode();
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Equality is decided by comparing the color, line type and line weight.
            return obj is CadFormat other
                && Equals(Color, other.Color)
                && Equals(LineType, other.LineType)
                && Equals(LineWeight, other.LineWeight);
        }

        /// <inheritdoc/>
        public static bool operator ==(CadFormat a, CadFormat b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (a is null || b is null)
            {
                return false;
            }

            // The operator uses the same comparison as Equals.
            return a.Equals(b);
        }

        /// <inheritdoc/>
        public static bool operator !=(CadFormat a, CadFormat b)
        {
            return !(a == b);
        }

        #endregion
    }
}
