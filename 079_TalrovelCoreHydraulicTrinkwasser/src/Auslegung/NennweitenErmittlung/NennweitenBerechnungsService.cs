/*
 * Sizes pipes with a backtracking search over partial-solution nodes, driven by a dimensioning
 * strategy. The public entry builds dimensioning flow paths from the flow paths and available
 * pipes, opens a caching block for flow-dependent section data, initializes the strategy and runs
 * the search. The component pressure losses of each flow path are then copied into the iterative
 * dimensioning data. Backtracking steps run inside a read-only block of the message collection.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Backtracking;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    internal class NennweitenBerechnungsService : BacktrackingAlgorithm<ITeilLösungsKnoten>, INennweitenBerechnungsService
    {
        private readonly FließwegeDimensionierungsStrategie _dimensionierungsStrategie;
        private readonly DimensionierungsFließwegeErzeuger _dimensionierungsFließwegeErzeuger;
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// The same strategy object goes to the base and into the field, so InitialisiereBerechnung
        /// prepares exactly the instance that Execute searches with.
        /// </summary>
        public NennweitenBerechnungsService(FließwegeDimensionierungsStrategie strategie, DimensionierungsFließwegeErzeuger dimensionierungsFließwegeErzeuger, IMessageCollection messageCollection) : base(strategie)
        {
            _dimensionierungsStrategie = strategie;
            _dimensionierungsFließwegeErzeuger = dimensionierungsFließwegeErzeuger;
            _messageCollection = messageCollection;
        }

        public void BerechneNennweiten(
            IEnumerable<ITrinkwasserFließweg> auszulegendeFließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
            IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
            RohrOptions rohrOptions,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            var auszulegendeFließwegeArray = auszulegendeFließwege as ITrinkwasserFließweg[] ?? auszulegendeFließwege.ToArray();

            // An empty input returns at once, so no caching block is opened and no pressure losses
            // are written.
            if (!auszulegendeFließwegeArray.Any())
            {
                return;
            }

            // The caching block covers both creating the flow paths and the whole search, and it
            // is disposed even if either step throws.
            using (Teilstrecken.VolumenstromAbhängigeTeilstreckenDaten.CreateCachingBlock())
            {
                IEnumerable<IDimensionierungsFließweg> dimensionierungsFließwege = _dimensionierungsFließwegeErzeuger.ErzeugeDimensionierungsFließwege(
                    auszulegendeFließwegeArray,
                    verfügbareTeilstreckenRohre,
                    rohrOptions);

                BerechneNennweiten(dimensionierungsFließwege, imTrinkwasserDimensionierungsOptionen, iterativeDimensionierungsDaten, rohrOptions);
            }
        }

        internal void BerechneNennweiten(
            IEnumerable<IDimensionierungsFließweg> dimensionierungsFließwege,
            TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
            IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
            RohrOptions rohrOptions)
        {
            var dimensionierungsFließwegeArray = dimensionierungsFließwege as IDimensionierungsFließweg[] ?? dimensionierungsFließwege.ToArray();
            // This must run before Execute, because the search works from the flow paths, data and
            // options set here.
            _dimensionierungsStrategie.InitialisiereBerechnung(
                dimensionierungsFließwegeArray,
                iterativeDimensionierungsDaten,
                trinkwasserDimensionierungsOptionen,
                rohrOptions);

            Execute();

            // übertrage die Druckverluste im Bauteil für diese Dimensionierung in die ItDD, so dass diese in die Ergebnisse einfließen.
            foreach (IDimensionierungsFließweg dimensionierungsFließweg in dimensionierungsFließwegeArray)
            {
                // Each write goes through the indexer, so an entry from an earlier dimensioning of
                // the same fluid flow path is overwritten rather than duplicated.
                iterativeDimensionierungsDaten.DruckverlusteWährendDimensionierung[
                        dimensionierungsFließweg.FluidFließweg] =
                    dimensionierungsFließweg.BauteileDruckverlustWährendDimensionierung;
            }
        }

        /// <summary>
        /// The base backtracking runs inside a read-only message collection block, and the block is
        /// disposed when the result is returned or an exception leaves the method.
        /// </summary>
        protected override ITeilLösungsKnoten BacktrackBisTeillösung(List<ITeilLösungsKnoten> berechneteTeilLösungen, System.Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            using (_messageCollection.CreateReadOnlyMessageCollectionBlock())
            {
                return base.BacktrackBisTeillösung(berechneteTeilLösungen, backtrackBisTeilLösung);
            }
        }
    }
}
