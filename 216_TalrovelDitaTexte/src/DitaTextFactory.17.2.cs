/*
 * Creates the Portuguese message for a flow path section that cannot be dimensioned, naming that
 * section.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Teilstrecke: '{0}'. Diese Teilstrecke des Fließwegs lässt sich nicht dimensionieren
        /// </summary>
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
        {
            // Teilstrecke is inserted into both texts; a null argument interpolates as empty and
            // gives "A secção '' do percurso do fluxo...".
            return new DitaText($"A secção '{Teilstrecke}' do percurso do fluxo não pode ser dimensionada.",
                BuildLayout($"A secção '{Teilstrecke}' do percurso do fluxo não pode ser dimensionada."),
                relatedGuid: nameof(TeilstreckeVonFliesswegLaesstSichNichtDimensionieren));
        }
    }
}
