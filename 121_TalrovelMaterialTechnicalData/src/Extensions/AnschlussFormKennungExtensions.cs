/*
 * Gives AnschlussFormKennung values a display text; both connection adapters use it for
 * AnschlussFormKennungAsString.
 */
namespace Talrovel.Material.TechnicalData.Extensions
{
    using Anschlüsse;
    using Talrovel.Common.Utilities.Attributes;

    /// <summary>
    /// The Anschlussformkennung extensions.
    /// </summary>
    public static class AnschlussFormKennungExtensions
    {
        /// <summary>
        /// The get display value.
        /// </summary>
        /// <param name="kennung">
        /// The kennung.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetDisplayValue(this AnschlussFormKennung kennung)
        {
            // Delegates to EnumTranslator, passing null as its second argument.
            return EnumTranslator.GetDisplayValue(kennung, null);
        }
    }
}
