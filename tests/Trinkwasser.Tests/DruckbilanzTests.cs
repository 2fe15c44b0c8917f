/*
 * Builds a three-section path by hand from nodes and runs the DIN 1988 peak-flow calculation on
 * it. Each section's design flow is then copied into its design case. Only after that is the
 * draw-off path created and its consumer, height difference, pipe-friction budget and rest
 * pressure checked.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Services;
using Xunit;
using static Trinkwasser.Tests.SpitzendurchflussTests;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The pressure check of a draw-off path after the peak flows: house connection (start component,
    /// 4 bar) -> riser -> shower 6 m higher that needs 1 bar flow pressure.
    /// </summary>
    public class DruckbilanzTests
    {
        /// <summary>
        /// Links a section both ways: it names its start and end nodes, and each node also lists
        /// it, so a node sees every section attached to it.
        /// </summary>
        private static TrinkwasserTeilstrecke Teilstrecke(ITeilstreckenNode von, ITeilstreckenNode nach, Einbauteil einbauteil = null)
        {
            // A section holds at most one built-in part here; without one it gets an empty array
            // rather than null.
            var teilstrecke = new TrinkwasserTeilstrecke(einbauteil == null ? new Einbauteil[0] : new[] { einbauteil }, Medium.PWC, null, null, null, null, null)
            {
                StartNode = von,
                EndNode = nach
            };
            von.Add(teilstrecke);
            nach.Add(teilstrecke);
            return teilstrecke;
        }

        [Fact]
        public void The_pipe_friction_budget_is_the_supply_pressure_less_flow_pressure_and_height()
        {
            // Four nodes named "0" to "3" form a chain of three sections.
            TeilstreckenNode[] k = Enumerable.Range(0, 4).Select(i => new TeilstreckenNode(i.ToString())).ToArray();
            var start = new StartBauteil();
            start.Merkmale.GeodätischeHöhe = Länge.Zero;
            // The start component carries 4 bar at height zero, the reference for the shower's 6
            // m.
            start.Merkmale.BerechneterMindestVersorgungsdruck = Druck.FromBar(4);
            // Zapfstelle, Nutzungsarten and Wohngebäude come from SpitzendurchflussTests through
            // the static using.
            var dusche = Zapfstelle(variante: VerbraucherVariante.Dusche);
            dusche.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.15);
            dusche.Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);
            dusche.Merkmale.ZapfStelle.GeodätischeHöhe = Länge.FromMeter(6);
            var teilstrecken = new[] { Teilstrecke(k[0], k[1], start), Teilstrecke(k[1], k[2]), Teilstrecke(k[2], k[3], dusche) };

            // The two null dependencies are not needed by this call, which the test relies on.
            new VolumenstromBerechnungNachDin1988Regel(null, null).BerechneVolumenstrom(teilstrecken, Nutzungsarten, new INutzungseinheit[0],
                Wohngebäude.NutzungsartId, Verhältnis.Eins, true, false, 2, 1);
            // The peak flow lands in a separate result, so its design flow is copied into each
            // section's design-case data before the path's pressures are read.
            foreach (var teilstrecke in teilstrecken)
                teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom =
                    teilstrecke.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>().AuslegungsVolumenstrom;

            var fließweg = new PwcPwhEntnahmeFließweg(new Fließweg(teilstrecken), false);

            Assert.Same(dusche, fließweg.GetVerbraucher());
            Assert.Equal(6, fließweg.GetGeodätischeHöhendifferenz().InMeter, 6);
            var höhe = DruckVerlust.FromHeight(Länge.FromMeter(6)).InHPa;
            // 6 m of water column are roughly 590 hPa, so the friction budget comes to about 4000
            // - 1000 - 590 = 2410 hPa.
            Assert.Equal(4000 - 1000 - höhe, fließweg.BerechneVerfügbareRohrreibungsDruckdifferenz().InHPa, 3);
            // The rest pressure leaves out the flow pressure; only the height is taken off the
            // supply.
            Assert.Equal(4000 - höhe, fließweg.GetRuhedruck().InHPa, 3);
        }
    }
}
