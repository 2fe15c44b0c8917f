/*
 * Returns the Portuguese message calling for cleaning access every 60 m on underground pipes that
 * have no change of direction.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Alle 60m Reinigungsverschlüsse bei unterirdischen Rohrleitungen ohne Richtungsänderungen ab DN200 vorsehen
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            // The DN 200 threshold from the method name appears in neither text; only the 60 m
            // spacing and the DIN citation do.
            return new DitaText("Em tubagens subterrâneas sem mudança de direção, devem ser previstas caixas de visita com fluxo aberto a cada 60 m. [DIN 1986-100 | Para. 6.6]",
                BuildLayout("Devem existir tampões de limpeza a cada 60 m para permitir a limpeza da tubagem."),
                relatedGuid: nameof(ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter));
        }
    }
}
