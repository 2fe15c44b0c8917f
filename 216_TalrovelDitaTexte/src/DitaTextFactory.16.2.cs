using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Die für die Teilstrecke eingestellte Produktfolge ist in der aktuellen Komponentenkonfiguration (ZRK bzw. MRK) nicht verfügbar.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(
            string produktfolge)
        {
            return new DitaText($"A sequência de produtos definida na secção não está disponível na configuração atual do material ({produktfolge}).",
                BuildLayout(
                    $"Por favor, cancele a especificação ou altere a configuração do material."),
                relatedGuid: nameof(TeilstreckeProduktNichtVerfuegbar)
            );
        }
    }
}
