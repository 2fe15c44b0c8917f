/*
 * Creates the Portuguese message used when pipe lengths cannot be determined because of the pipe
 * fittings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Die Rohrlängen können nicht aufgrund der Rohrformteile bestimmt werden.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {
            // The layout text asks the user to check the section length and the number of bends,
            // which together decide the remaining pipe length.
            return new DitaText("Os comprimentos dos tubos não podem ser determinados devido aos acessórios dos tubos.",
                BuildLayout("Nenhum comprimento de tubo pode ser determinado com base nos acessórios de tubagem. Por favor, verifique o comprimento da secção e o número de curvas."
                ),
                relatedGuid: nameof(RohrlaengeKleiner0));
        }
    }
}
