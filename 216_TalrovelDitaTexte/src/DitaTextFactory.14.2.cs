/*
 * Builds the Portuguese message for a section made up only of generated components.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Teilstrecke besteht nur aus generierten Bauteilen.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            // The layout argument uses $ without any placeholders, so it is a plain constant that
            // equals the main text.
            return new DitaText("A secção é constituída apenas por componentes gerados.",
                BuildLayout($"A secção é constituída apenas por componentes gerados."),
                relatedGuid: nameof(TeilstreckeBestehtNurAusGeneriertenBauteilen));
        }
    }
}
