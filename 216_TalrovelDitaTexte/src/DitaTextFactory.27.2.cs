/*
 * Builds the Portuguese message saying the flushing simulation has not yet been run for a given
 * pressure stage.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Für die Spülen der Druckstufe {0} wurde die Simulation noch nicht ausgeführt.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(
            string druckstufenNummer)
        {
            // druckstufenNummer is a string inserted as given, so "2" yields "...no nível de
            // pressão 2."; the layout asks the user to check the flushing in the simulation.
            return new DitaText($"A simulação ainda não foi efectuada para o sistema de lavagem no nível de pressão {druckstufenNummer}.",
                BuildLayout($"Por favor, verifique a tecnologia de lavagem na simulação."),
                relatedGuid: nameof(Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden)
            );
        }
    }
}
