/*
 * Returns the Portuguese message for a collective connection pipe serving more than two WCs that
 * is smaller than DN 100.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Eine Sammelanschlussleitung mit mehr als 2 WCs muss mindestens DN 100 geplant werden.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            // Both the DN 100 limit and the WC count are fixed in the text, because this method
            // takes no arguments.
            return new DitaText("Uma tubagem de ligação colectiva com mais de 2 WCs tem de ser projectada em pelo menos DN 100. [DIN 1986-100 | Para. 14.1.3.3]",
                BuildLayout("Nas opções, selecionar as séries de tubos que contêm os diâmetros nominais necessários (ou superiores)."),
                relatedGuid: nameof(SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein));
        }
    }
}
