/*
 * Builds the Portuguese message for a collecting pipe smaller than DN 50, pairing a main text with
 * a hint to choose pipe series that contain larger widths.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Eine Sammelleitung muss mindestens DN 50 groß sein.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            // relatedGuid is produced by nameof, so renaming this method also changes the key the
            // message carries.
            return new DitaText("Um tubo coletor deve ter um diâmetro nominal mínimo de DN 50. [DIN 1986-100 | Para. 14.1.3.3]",
                BuildLayout("Nas opções, selecionar séries de tubos que contenham as larguras nominais necessárias (ou maiores)."),
                relatedGuid: nameof(SammelLeitungMindestensDN50));
        }
    }
}
