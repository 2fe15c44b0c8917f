/*
 * Returns the Portuguese message for a regulating valve whose differential pressure exceeds the
 * allowed maximum.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Der maximal zulässige Differenzdruck von {0} im Regulierventil ({1}) wird überschritten.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {
            // Both values are strings inserted as given, so any unit must come with them; "0.5
            // bar" and "0.7 bar" give "...de 0.5 bar é excedida na válvula de regulação (0.7
            // bar)."
            return new DitaText($"A contrapressão máxima permitida de {MaxDifferenzdruck} é excedida na válvula de regulação ({Differenzdruck}).",
                BuildLayout($"A contrapressão máxima permitida de {MaxDifferenzdruck} é excedida na válvula de regulação ({Differenzdruck})."),
                relatedGuid: nameof(RegulierventilDifferenzDruckBereichUebergabeUeberschritten));
        }
    }
}
