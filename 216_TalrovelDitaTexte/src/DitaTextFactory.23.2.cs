/*
 * Creates the Portuguese message calling for cleaning closures at least every 40 metres on
 * underground pipes without changes of direction.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Alle 40m Reinigungsverschlüsse bei unterirdischen Rohrleitungen ohne Richtungsänderungen bis DN150 vorsehen
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            // This is the 40 m counterpart of the 60 m message; as there, the DN limit named in
            // the method does not appear in the text.
            return new DitaText("Os fechos de limpeza em tubagens subterrâneas sem mudanças de direção devem ser previstos pelo menos a cada 40 metros. [DIN 1986-100 | Para. 6.6]",
                BuildLayout("Para permitir a limpeza da tubagem, devem ser previstos tampões de limpeza a cada 40 metros."),
                relatedGuid: nameof(ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter));
        }
    }
}
