/*
 * Creates two parameterless Portuguese messages about line symbols: one for a line longer than the
 * floor frame's height, one for a symbol placed outside a floor frame.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Die Strecken sind länger als der Gebäudeausschnitt, der Linienelement kann nicht erstellt werden.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            // The main text says the line is ignored when the symbol is created, and the hint
            // suggests shortening it.
            return new DitaText("O comprimento da linha excede a altura do piso da estrutura do piso e é ignorado para a criação do símbolo de linha.",
                BuildLayout("Reduzir o comprimento da linha"),
                relatedGuid: nameof(StrangSymboleGeschosshoeheUeberschritten));
        }

        /// <summary>
        /// Here the main text and the layout text are identical, so the hint repeats the message.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            return new DitaText("Os símbolos de linha só são permitidos dentro de um quadro de andares.",
                BuildLayout("Os símbolos de linha só são permitidos dentro de um quadro de andares."),
                relatedGuid: nameof(StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig));
        }
    }
}
