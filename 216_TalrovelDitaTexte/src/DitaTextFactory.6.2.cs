/*
 * Returns the Portuguese message for a pipe series that was not found, naming that series.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Rohrreihe '{0}' nicht gefunden
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe)
        {
            // Rohrreihe is inserted unquoted into both texts, so a null value leaves a double
            // space.
            return new DitaText($"Série de tubagens {Rohrreihe} não encontrada.", BuildLayout($"Série de tubagens {Rohrreihe} não encontrada."),
                relatedGuid: nameof(RohrreiheNichtGefunden));
        }
    }
}
