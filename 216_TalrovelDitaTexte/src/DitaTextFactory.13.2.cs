/*
 * Returns the Portuguese message for a search for a compatible adapter combination that was
 * cancelled by a timeout.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Die Suche nach einer verträglichen Adapterkombination abgebrochen (Timeout).
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            // No timeout value is passed in, so the text names no duration; the main text and the
            // layout text match.
            return new DitaText("A procura da combinação de adaptadores foi cancelada (tempo limite).",
                BuildLayout("A procura da combinação de adaptadores foi cancelada (tempo limite)."),
                relatedGuid: nameof(SucheAdapterkombinationTimeout));
        }
    }
}
