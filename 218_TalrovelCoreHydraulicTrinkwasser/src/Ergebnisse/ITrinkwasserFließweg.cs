/*
 * Declares the result contract for a Trinkwasser flow path, joining IFluidFließweg and
 * IAusgelegterFließweg and adding its TrinkwasserTeilstrecke sequence and its IDruckstufe.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ITrinkwasserFließweg : IFluidFließweg, IAusgelegterFließweg
    {
        IEnumerable<TrinkwasserTeilstrecke> Teilstrecken { get; }
        /// <summary>
        /// Settable, unlike Teilstrecken; the IDruckstufe in turn lists its paths through
        /// Fließwege.
        /// </summary>
        IDruckstufe Druckstufe { get; set; }
    }
}
