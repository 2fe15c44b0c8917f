/*
 * Backtracking visualizer whose Init, Exit and Accentuate all do nothing, so callers that need an
 * IBacktrackingVisualizer can run without any visual output.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Visualizer
{
    internal class DummyBacktrackingVisualizer : IBacktrackingVisualizer
    {
        public void Init(IEnumerable<IFließweg> alleFließwege)
        {
        }

        public void Exit()
        {
        }

        public void Accentuate(IFließweg aktuellerFließweg, Teilstrecke aktuelleTeilstrecke)
        {
        }
    }
}
