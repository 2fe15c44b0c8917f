/*
 * Creates the Portuguese message for a regulating valve whose differential pressure falls below
 * the allowed minimum.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Der minimal zulässige Differenzdruck von {0} im Regulierventil ({1}) wird unterschritten.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            // This mirrors the maximum variant: MinDifferenzdruck fills the first slot and
            // Differenzdruck fills the parenthesis, both inserted as given in the main and layout
            // texts.
            return new DitaText($"A contrapressão mínima permitida de {MinDifferenzdruck} está a ser ultrapassada na válvula de regulação ({Differenzdruck}).",
                BuildLayout($"A contrapressão mínima permitida de {MinDifferenzdruck} está a ser ultrapassada na válvula de regulação ({Differenzdruck})."),
                relatedGuid: nameof(RegulierventilDifferenzDruckBereichUebergabeUnterschritten));
        }
    }
}
