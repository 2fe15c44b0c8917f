/*
 * Builds the Portuguese message asking for cleaning pipes at the end of a downpipe, citing DIN
 * 1986-100 in the main text.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Am Ende einer Fallleitung Reinigungsrohre vorsehen
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            // The layout text adds where the pipes go: at accessible points where a vertical pipe
            // changes into a collecting pipe.
            return new DitaText("No final de um tubo de queda devem ser previstos tubos de limpeza [DIN 1986-100 | Para. 6.6]",
                BuildLayout("Os tubos de limpeza nos tubos de queda ou nos fechos das extremidades dos tubos devem ser instalados em pontos acessíveis na transição de um tubo vertical para um tubo coletor."),
                relatedGuid: nameof(ReinigungsrohreAmEndeDerFallleitung));
        }
    }
}
