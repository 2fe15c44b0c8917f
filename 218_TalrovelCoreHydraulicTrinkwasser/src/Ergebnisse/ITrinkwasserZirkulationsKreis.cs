/*
 * Describes one circulation circuit as both an IZirkulationsKreis and an ITeilstreckenFolge.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ITrinkwasserZirkulationsKreis : IZirkulationsKreis, ITeilstreckenFolge
    {
        IEnumerable<FluidTeilstrecke> RingVorlauf { get; }
        /// <summary>
        /// Paired with RingVorlauf, the return side is modelled as a whole flow path rather than a
        /// list of segments.
        /// </summary>
        ITrinkwasserZirkulationsRücklaufFließweg RücklaufFließweg { get; }
    }
}
