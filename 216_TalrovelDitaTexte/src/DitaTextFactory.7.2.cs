/*
 * Creates the Portuguese message for a backflow preventer placed in the flow pipe, with a hint
 * that these devices usually sit in the return pipe.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Es befindet sich ein Rückflussverhinderer im Vorlauf
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            return new DitaText("Existe um desconector no tubo de fluxo.",
                BuildLayout("Os desconectores são normalmente instalados na tubagem de retorno."),
                relatedGuid: nameof(RueckflussVerhindererImVorlauf));
        }
    }
}
