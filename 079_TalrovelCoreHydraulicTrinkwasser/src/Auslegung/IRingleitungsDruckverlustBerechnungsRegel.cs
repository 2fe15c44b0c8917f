/*
 * Declares the contract that turns a Ringleitung and a directed volume-flow distribution per
 * Teilstrecke into a pressure loss per Teilstrecke for one BetriebsFall.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public interface IRingleitungsDruckverlustBerechnungsRegel
    {
        /// <summary>
        /// The result is keyed by Teilstrecke, like volumenstromVerteilung; the rohrfolgeErmittler,
        /// nutzungsArtenFaktor and both maxHydrantenTyp counts are further inputs.
        /// </summary>
        IDictionary<Teilstrecke, DruckVerlust> BerechneDruckverluste(
            Ringleitung ringleitung,
            IDictionary<Teilstrecke, GerichteterVolumenstrom> volumenstromVerteilung,
            IRohrfolgeErmittler rohrfolgeErmittler,
            BetriebsFall betriebsFall,
            Verhältnis nutzungsArtenFaktor,
            int maxHydrantenTypS,
            int maxHydrantenTypF);
    }
}
