/*
 * Fills the predecessor and successor lists of every pressure stage from the PWC/PWH withdrawal
 * flow paths. A flow path leads to a successor when the unit of its pressure-regulating consumer
 * starts at another stage's start component, and that successor then gets the flow path's stage as
 * a predecessor. A dictionary shared by all calls within one run records the flow paths entering
 * each successor, so that all paths coming from the same predecessor can be checked to start at
 * one component.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen
{
    internal class DruckstufenVorgängerNachfolgerBerechnungsRegel
    {
        #region Public Methods and Operators

        public void BerechneVorgängerUndNachfolger(IEnumerable<Druckstufe> druckstufen)
        {
            Druckstufe[] druckstufenArray = druckstufen as Druckstufe[] ?? druckstufen.ToArray();

            var vorgängerFließwege = new Dictionary<IDruckstufe, IPwcPwhEntnahmeFließweg[]>();

            // All predecessor lists are cleared before any successor is resolved. The second loop
            // appends to the predecessor lists of other stages and would otherwise keep entries
            // from an earlier call.
            foreach (Druckstufe druckstufe in druckstufenArray)
            {
                druckstufe.Vorgänger = new IDruckstufe[] { };
            }

            foreach (Druckstufe druckstufe in druckstufenArray)
            {
                // Several flow paths that lead into the same successor give one entry because of
                // Distinct.
                druckstufe.Nachfolger =
                    druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                              .Select(fließweg => TryGetNachfolgerDruckstufe(fließweg, druckstufenArray, vorgängerFließwege))
                              .Where(nachfolger => nachfolger != null)
                              .Distinct()
                              .ToArray();
            }
        }

        #endregion

        #region Methods

        private IDruckstufe TryGetNachfolgerDruckstufe(
            IPwcPwhEntnahmeFließweg fließweg,
            IEnumerable<Druckstufe> druckstufen,
            IDictionary<IDruckstufe, IPwcPwhEntnahmeFließweg[]> vorgängerFließwege)
        {
            IDruckRegulierungsVerbraucher druckRegulierungsVerbraucher = fließweg.TryGetDruckRegulierungsVerbraucher();

            if (druckRegulierungsVerbraucher == null)
            {
                return null;
            }
            // SingleOrDefault throws when two stages share this start component, and no match
            // means the regulating unit starts no stage in the list.
            Druckstufe nachfolgerDruckstufe =
                druckstufen.SingleOrDefault(
                    ds => ds.StartBauteil == druckRegulierungsVerbraucher.DruckRegulierungsEinheit.StartBauteil);

            if (nachfolgerDruckstufe == null)
            {
                return null;
            }
            // For example, two flow paths of stage A both reach stage B. The first one adds A to
            // B's predecessors. The second one finds A already there and must start at the same
            // component as the first recorded path into B, or the component exception is thrown.
            if (nachfolgerDruckstufe.Vorgänger.FirstOrDefault(v => v == fließweg.Druckstufe) == null)
            {
                nachfolgerDruckstufe.Vorgänger = nachfolgerDruckstufe.Vorgänger.Concat(new[] { fließweg.Druckstufe });
            }
            else if (fließweg.GetStartBauteil() != vorgängerFließwege[nachfolgerDruckstufe].First().GetStartBauteil())
            {
                throw new Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException(
                    nachfolgerDruckstufe.StartBauteil.HauptBauteil,
                    DitaTextFactory.AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden());
            }
            // Once a predecessor is recorded, the dictionary always holds an entry for that
            // successor, because both are written on the first visit, so the indexer in the branch
            // above finds it.
            IPwcPwhEntnahmeFließweg[] nachfolgerFließwege;
            if (vorgängerFließwege.TryGetValue(nachfolgerDruckstufe, out nachfolgerFließwege))
            {
                vorgängerFließwege[nachfolgerDruckstufe] =
                    nachfolgerFließwege.Concat(new[] { fließweg }).ToArray();
            }
            else
            {
                vorgängerFließwege[nachfolgerDruckstufe] = new[] { fließweg };
            }
            return nachfolgerDruckstufe;
        }

        #endregion
    }
}
