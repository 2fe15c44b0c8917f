/*
 * Builds the Portuguese message requiring cleaning plugs at least every 20 metres in underground
 * and collecting pipes, citing DIN 1986-100.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Alle 20 Meter Reinigungsverschlüsse in den Rohrleitungen vorsehen
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            // The 20 m spacing is fixed in both texts, because this method takes no length
            // argument.
            return new DitaText("Os tampões de limpeza nos tubos subterrâneos e nos tubos colectores devem ser instalados, pelo menos, de 20 em 20 metros. [DIN 1986-100 | Para. 6.6]",
                BuildLayout("Para permitir a limpeza da tubagem, devem ser previstos tampões de limpeza a cada 20 metros."),
                relatedGuid: nameof(ReinigungsverschlüsseAlle20Meter));
        }
    }
}
