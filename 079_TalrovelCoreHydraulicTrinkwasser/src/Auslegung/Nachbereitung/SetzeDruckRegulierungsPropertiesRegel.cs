/*
 * Sets the computed inlet pressure of each pressure regulation consumer found on the extraction
 * flow paths. For a DruckRegulierungsEinheit it also sets the inner diameter and water temperature
 * of the inlet pipe. Flow paths are grouped by consumer so that each consumer is handled once. All
 * values come from the first flow path of the group and that path's last segment.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung
{
    public class SetzeDruckRegulierungsPropertiesRegel
    {
        public void Execute(IPwcPwhEntnahmeFließweg[] alleEntnahmeFließwege)
        {
            // Flow paths without a pressure regulation consumer are dropped, and grouping by the
            // consumer object turns several paths ending at the same consumer into one group.
            var druckregulierungsverbraucherFließwege = from fließweg in alleEntnahmeFließwege
                let druckRegulierungsVerbraucher = fließweg.TryGetDruckRegulierungsVerbraucher()
                where druckRegulierungsVerbraucher != null
                select new {Verbraucher = druckRegulierungsVerbraucher, Fließweg = fließweg}
                into a
                group a by a.Verbraucher;

            foreach (var y in druckregulierungsverbraucherFließwege)
            {
                var druckRegulierungsVerbraucher = y.Key;
                // Only the first flow path of each group is read, so other paths to the same
                // consumer never change the values set below.
                var fließweg = y.First().Fließweg;

                IDruckRegulierungsEinheit druckRegulierungsEinheit = druckRegulierungsVerbraucher.DruckRegulierungsEinheit;

                var teilstreckeNachDruckminderer = fließweg.Teilstrecken.Last();

                if (druckRegulierungsEinheit is DruckMinderer druckMinderer)
                {
                    Common.Domaintypes.Hydraulik.Volumenstrom? volumenstrom = teilstreckeNachDruckminderer.AuslegungsFall.GetTrinkwasserDaten()
                        .Volumenstrom;

                    // For a DruckMinderer the inlet pressure is the path's flow pressure plus the
                    // pressure drop at the last segment's volume flow, for example 2.5 plus a drop
                    // of 0.4 gives 2.9; the ! and Value require that volume flow to be set.
                    var druckverlust = druckMinderer.Verbraucher.BerechneDruckverlust(volumenstrom!.Value);
                    var eingangsdruck = fließweg.GetFließdruck();

                    druckRegulierungsVerbraucher.BerechneterEingangsdruck = eingangsdruck + druckverlust;
                }
                else
                {
                    druckRegulierungsVerbraucher.BerechneterEingangsdruck = fließweg.GetFließdruck();
                }

                // This check is independent of the DruckMinderer check, so the pipe values are set
                // for any unit of this type, whichever way its inlet pressure was computed.
                if (druckRegulierungsEinheit is DruckRegulierungsEinheit einheit)
                {
                    einheit.InnendurchmesserEingangsleitung = teilstreckeNachDruckminderer.Rohr.Innendurchmesser;
                    einheit.WasserTemperaturEingangsleitung = teilstreckeNachDruckminderer.AuslegungsTemperatur.Value;
                }
            }
        }
    }
}
