/*
 * Builds the Portuguese message for a pipe network in the heat distribution system that lacks a
 * membrane expansion vessel.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Für das Rohrnetz im Wärmeverteilungssystem benötigen Sie einen Membran-Druckausdehnungsbehälter.
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {
            // The layout text asks for one vessel per heat generator plus one for the rest of the
            // network, separated by a shut-off valve; its inner quotes are escaped with
            // backslashes.
            return new DitaText("É necessário um reservatório de expansão com membrana para a rede de tubagens no sistema de distribuição hidráulica.",
                BuildLayout("É necessário um reservatório de expansão com membrana por cada gerador térmico. Também é necessário um reservatório de expansão com membrana para o resto da rede do sistema de distribuição. Este \"reservatório de expansão da membrana da rede de tubagens\" deve ser separado dos geradores térmicos por uma válvula de fecho, para além da válvula de fecho."
                ),
                relatedGuid: nameof(RohrnetzMagFehlt));
        }
    }
}
