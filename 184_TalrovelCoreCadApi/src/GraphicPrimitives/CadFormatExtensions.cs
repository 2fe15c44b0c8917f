namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    using Talrovel.Core.CadApi.CadFormat;

    /// <summary>
    /// Extensions of CadFormat.
    /// </summary>
    public static class CadFormatExtensions
    {
        /// <summary>
        /// Gets a new cad format with a new cad line weight.
        /// </summary>
        /// <param name="cadFormat">The current cad format.</param>
        /// <param name="cadLineWeight">The new cad line weight.</param>
        /// <returns>The new cad format.</returns>
        public static CadFormat WithLineWeight(this CadFormat cadFormat, CadLineWeight cadLineWeight)
        {
            // Returns a new instance and leaves the original format unchanged, since the
            // properties cannot be set from outside.
            return new CadFormat(cadFormat.Color, cadFormat.LineType, cadLineWeight);
        }

        /// <summary>
        /// Gets a new cad format with a new cad line type.
        /// </summary>
        /// <param name="cadFormat">The current cad format.</param>
        /// <param name="cadLineType">The new cad line type.</param>
        /// <returns>The new cad format.</returns>
        public static CadFormat WithLineType(this CadFormat cadFormat, CadLineType cadLineType)
        {
            // The color and line weight are carried over, and only the line type is replaced.
            return new CadFormat(cadFormat.Color, cadLineType, cadFormat.LineWeight);
        }

        /// <summary>
        /// Gets a new cad format with a new cad color.
        /// </summary>
        /// <param name="cadFormat">The current cad format.</param>
        /// <param name="cadColor">The new cad color.</param>
        /// <returns>The new cad format.</returns>
        public static CadFormat WithColor(this CadFormat cadFormat, CadColor cadColor)
        {
            // Passing null as the color yields ByLayer through the constructor's null fallback.
            return new CadFormat(cadColor, cadFormat.LineType, cadFormat.LineWeight);
        }
    }
}
