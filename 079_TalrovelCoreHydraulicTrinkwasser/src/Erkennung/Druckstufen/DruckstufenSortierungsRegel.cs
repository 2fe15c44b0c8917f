/*
 * Orders pressure stages so that each chain is listed from its root downwards. Stages without
 * predecessors are sorted by the geodetic height of their start component, and each one is
 * followed depth-first by its successors. The successors of one stage are sorted by the height
 * difference of a flow path that feeds their pressure-regulating unit. The private pair type holds
 * a stage together with the height used to sort it, and one comparer orders both kinds of list by
 * that height in metres.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen
{
    internal class DruckstufenSortierungsRegel
    {
        #region Public Methods and Operators

        /// <summary>
        /// Returns a new array and leaves the order of the input sequence unchanged.
        /// </summary>
        public IEnumerable<IDruckstufe> SortiereDruckstufen(IEnumerable<IDruckstufe> druckstufen)
        {
            // Only stages with no predecessors start a chain, and a start component without a
            // geodetic height sorts as height zero.
            var druckstufenMitHöhe = (from ds in druckstufen.Where(ds => !ds.Vorgänger.Any())
                                      select new
                                      {
                                          druckstufe = ds,
                                          druckstufenHöhe = ds.StartBauteil.Merkmale.GeodätischeHöhe ?? Talrovel.Common.Domaintypes.Geometrie.Länge.Zero
                                      }).Select(a => new DruckstufeMitHöhe(a.druckstufe, a.druckstufenHöhe)).ToList();

            // The list is sorted from lowest to highest height, and because List.Sort is not
            // stable, stages of equal height come out in no fixed order.
            druckstufenMitHöhe.Sort(new DruckstufeNachHöheComparer());

            List<IDruckstufe> sortierteDruckstufe = new List<IDruckstufe>();
            foreach (DruckstufeMitHöhe druckstufeMitHöhe in druckstufenMitHöhe)
            {
                sortierteDruckstufe.AddRange(ErmittleDruckstufenAb(druckstufeMitHöhe.Druckstufe));
            }

            // A stage reached from more than one root appears in several chains, and Distinct
            // removes the repeats.
            return sortierteDruckstufe.Distinct().ToArray();
        }

        #endregion

        #region Methods

        private IEnumerable<IDruckstufe> ErmittleDruckstufenAb(IDruckstufe druckstufe)
        {
            // A stage comes first, then its successors from lowest to highest relative height, and
            // each successor's own chain is finished before the next sibling. For example, with
            // A→B→C and a sibling D of B, where B is lower than D, the result is A, B, C, D.
            List<DruckstufeMitHöhe> druckstufenMitHöhe = ErmittleRelativeHöheDerNachfolgerDruckstufen(druckstufe).ToList();
            druckstufenMitHöhe.Sort(new DruckstufeNachHöheComparer());

            List<IDruckstufe> druckstufen = new List<IDruckstufe> { druckstufe };

            foreach (DruckstufeMitHöhe druckstufeMitHöhe in druckstufenMitHöhe)
            {
                druckstufen.AddRange(ErmittleDruckstufenAb(druckstufeMitHöhe.Druckstufe));
            }

            return druckstufen;
        }

        private IEnumerable<DruckstufeMitHöhe> ErmittleRelativeHöheDerNachfolgerDruckstufen(IDruckstufe druckstufe)
        {
            // Keeps one withdrawal flow path for each pressure-regulating consumer, namely the
            // first one met. Paths without such a consumer cannot lead to a successor stage.
            var druckstufenFließwege =
                druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                          .Where(fw => fw.TryGetDruckRegulierungsVerbraucher() != null)
                          .GroupBy(fw => fw.TryGetDruckRegulierungsVerbraucher())
                          .Select(g => g.First())
                          .ToArray();

            // First() requires that every successor is fed by at least one of these flow paths,
            // and it throws InvalidOperationException when none matches.
            return druckstufe.Nachfolger.Select(
                nachfolger =>
                new DruckstufeMitHöhe(
                    nachfolger,
                    ErmittleEingehendenFließwege(nachfolger, druckstufenFließwege).First().GetGeodätischeHöhendifferenz()));
        }

        /// <summary>
        /// A flow path enters a stage when the start component of its regulating unit is that
        /// stage's start component, the same equality used when successors are computed.
        /// </summary>
        private IEnumerable<IPwcPwhEntnahmeFließweg> ErmittleEingehendenFließwege(
            IDruckstufe druckstufe,
            IPwcPwhEntnahmeFließweg[] druckstufenFließwege)
        {
            return
                druckstufenFließwege.Where(
                    fw =>
                    fw.TryGetDruckRegulierungsVerbraucher().DruckRegulierungsEinheit.StartBauteil == druckstufe.StartBauteil);
        }

        #endregion

        private class DruckstufeMitHöhe
        {
            #region Constructors and Destructors

            public DruckstufeMitHöhe(
                IDruckstufe druckstufe,
                Talrovel.Common.Domaintypes.Geometrie.Länge relativeDruckstufenHöhe)
            {
                Druckstufe = druckstufe;
                RelativeDruckstufenHöhe = relativeDruckstufenHöhe;
            }

            #endregion

            #region Public Properties

            public IDruckstufe Druckstufe { get; private set; }

            public Talrovel.Common.Domaintypes.Geometrie.Länge RelativeDruckstufenHöhe { get; private set; }

            #endregion
        }

        private class DruckstufeNachHöheComparer : IComparer<DruckstufeMitHöhe>
        {
            #region Public Methods and Operators

            /// <summary>
            /// The result is negative when the first height is lower, so sorting with this comparer
            /// is ascending in metres.
            /// </summary>
            public int Compare(DruckstufeMitHöhe druckstufe1, DruckstufeMitHöhe druckstufe2)
            {
                return druckstufe1.RelativeDruckstufenHöhe.InMeter.CompareTo(druckstufe2.RelativeDruckstufenHöhe.InMeter);
            }

            #endregion
        }
    }
}
