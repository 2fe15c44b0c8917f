/*
 * Declares the internal choice of which fluid flow path to size next during iterative
 * dimensioning.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal interface INächsterZuDimensionierenderFließwegErmittlungsService
    {
        /// <summary>
        /// Returns an IFluidFließweg chosen from the shared iteration data, the pressure losses per
        /// path of components designed afterwards, the pipes available per Teilstrecke, and the
        /// immutable options.
        /// </summary>
        IFluidFließweg BestimmeNächstenFließweg(
            IterativeDimensionierungsDaten iterativeDimensionierungsDaten
            , IDictionary<IFluidFließweg
            , DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen
            , IDictionary<Teilstrecke
            , IRohr[]> verfügbareTeilstreckenRohre
            , IImmutableOptions immutableOptions);
    }
}
