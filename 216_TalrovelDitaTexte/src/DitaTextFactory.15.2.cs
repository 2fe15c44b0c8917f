using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Die Bezeichnungsvorgabe enthält das Attribut '{0}', welches nicht für den zu beschriftenden Teilstrang verfügbar ist.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {

            return new DitaText($"A definição de etiquetagem contém o atributo '{PropertyName}', que não está disponível para a secção a etiquetar.",
                BuildLayout($"Por favor, ajuste as definições de etiquetagem."),
                relatedGuid: nameof(TeilstreckenBeschriftungsAttributNichtBerechenbar));
        }
    }
}
