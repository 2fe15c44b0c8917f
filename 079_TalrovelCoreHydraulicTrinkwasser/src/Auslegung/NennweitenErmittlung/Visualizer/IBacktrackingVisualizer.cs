/*
 * Declares hooks for visualising the backtracking search over flow paths.
 */
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Visualizer
{
    public interface IBacktrackingVisualizer
    {
        /// <summary>
        /// Receives every flow path up front, while Exit and Accentuate take no list.
        /// </summary>
        void Init(IEnumerable<IFließweg> alleFließwege);

        void Exit();

        /// <summary>
        /// Highlights one Teilstrecke on the current flow path.
        /// </summary>
        void Accentuate(IFließweg aktuellerFließweg, Teilstrecke aktuelleTeilstrecke);
    }
}
