/*
 * Creates the Portuguese success message stating that all balancing valves lie inside an authority
 * range given by a lower and an upper bound.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Alle Strangregulierventile sind im Autoritätsbereich von ({0}-{1}%).
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            // The bounds arrive as preformatted strings; with "25" and "50", both texts read
            // "...intervalo de autoridade de 25-50%."
            return new DitaText($"Todas as válvulas de equilíbrio estão dentro do intervalo de autoridade de {autoritaetMin}-{autoritaetMax}%.",
                BuildLayout($"Todas as válvulas de equilíbrio estão dentro do intervalo de autoridade de {autoritaetMin}-{autoritaetMax}%."),
                relatedGuid: nameof(StrangregulierVentileInAutoritaetsBereich_Success));
        }
    }
}
