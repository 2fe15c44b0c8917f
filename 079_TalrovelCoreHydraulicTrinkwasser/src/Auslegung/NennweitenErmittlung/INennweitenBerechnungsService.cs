/*
 * Declares the public entry point for nominal-diameter sizing of drinking-water flow paths, taking
 * candidate pipes from a dictionary keyed by Teilstrecke and working on the shared
 * IterativeDimensionierungsDaten.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{    
    public interface INennweitenBerechnungsService
    {
        /// <summary>
        /// Returns nothing; verfügbareTeilstreckenRohre has the same Teilstrecke-to-IRohr[] shape
        /// that the next-flow-path selection service receives.
        /// </summary>
        void BerechneNennweiten(
            IEnumerable<ITrinkwasserFließweg> auszulegendeFließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
            IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
            RohrOptions rohrOptions,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);
    }
}
