/*
 * Returns the Portuguese message asking for an inspection chamber outside the building in front of
 * the public sewer, with a hint about cleaning plugs.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Revisionsschacht vor dem öffentlichen Kanal planen
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            // The DIN 1986-100 reference is part of the main text itself, so it shows wherever
            // that text is shown.
            return new DitaText("É necessário prever uma câmara de visita no exterior do edifício em frente ao coletor público. [DIN 1986-100 | Para. 6.6]",
                BuildLayout("Devem ser previstos tampões de limpeza para permitir a limpeza da tubagem."),
                relatedGuid: nameof(SchachtNachKanalanschlussErforderlich));
        }
    }
}
