using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// A tap-flushing simulation failed: the simulation's name and the failure (103's drinking-water
        /// simulation messages).
        /// </summary>
        public static DitaText LorrivanSimulation(string Simulation, string Meldung) => DitaText.Create_Deprecated(Simulation + ": " + Meldung, "LorrivanSimulation");

        /// <summary>
        /// A message of the tap-flushing simulation, shown with its own text (103's drinking-water simulation messages).
        /// </summary>
        public static DitaText LorrivanSimulationNoPrefix(string Meldung) => DitaText.Create_Deprecated(Meldung, "LorrivanSimulationNoPrefix");

        /// <summary>
        /// Commissioning after DIN EN 806-4 needs a room for every draw-off point (103's tap-flushing container).
        /// </summary>
        public static DitaText LorrivanSimulationInbetriebnahmeOhneRaum() => DitaTextLookup.GetDitaText("LorrivanSimulationInbetriebnahmeOhneRaum", new Dictionary<string, object>());
    }
}
