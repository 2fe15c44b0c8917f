using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating report's flow-path pages (230's HydraulischerKreisReportModel on 066's circuit view model), built
    /// as HeizungsReportModel builds its AlleFließwege from the kernel's design: the balanced two-radiator network of
    /// HeizungsRechenkernAbgleichTests. (HeizungsReportModel's own constructor pumps the WPF dispatcher after each
    /// step, which Mono's WindowsBase does not implement, so the report itself is only built here.)
    /// </summary>
    public class HeizungsReportFließwegTests
    {
        [Fact]
        public void FlowPathPagesShowHowEachCircuitUsesThePumpPressure()
        {
            var ergebnis = HeizungsRechenkernAbgleichTests.Berechne(HeizungsRechenkernAbgleichTests.Netz(mitPumpe: true), new List<IMessage>());
            var netz = ergebnis.ThermischeVerteilsysteme.SelectMany(t => t.HydraulischeNetze).Single();
            // the test data hold no pump series: the pump is set to the network's operating point by hand (42 hPa)
            netz.Pumpe.PumpenDruckdifferenz = netz.BetriebsPunkt.DruckVerlust;
            var material = new Mock<IMaterialRepository>().Object;
            var räume = new Mock<IRaumRepository>().Object;
            var bauteile = new HeizungsTeilstreckenBauteilViewModelFactory(material);
            var fließwege = new HeizungsFließwegViewModelsFactory(bauteile, material);

            var seiten = netz.ZirkulationsKreise.Cast<IHydraulischerKreis>().Select(hk => new HydraulischerKreisReportModel(netz.LaufendeNummer, hk, bauteile, netz.Pumpe,
                fließwege.CreateÜbergabeAbschnitt(ergebnis, hk, räume), null, null, räume, material)).ToArray();

            Assert.Equal(2, seiten.Length);
            string Text(double wert, string format = "F0") => wert.ToString(format);
            var fern = seiten.Single(s => s.LeitungslängeZeileReportModel.Gesamtkreis == Text(12, "F1"));
            var nah = seiten.Single(s => s.LeitungslängeZeileReportModel.Gesamtkreis == Text(10, "F1"));
            foreach (var seite in seiten)
            {
                Assert.Equal(Text(42), seite.PumpendruckZeileReportModel.Gesamtkreis);
                // no mixing circuit: the transfer circuit is the whole circuit
                Assert.Equal(seite.PumpendruckZeileReportModel.Gesamtkreis, seite.PumpendruckZeileReportModel.Übergabekreis);
                Assert.Equal(new[] { "erf", "THV", "RLV", "RGV" }, new[] { seite.PumpendruckZeileReportModel }.Concat(seite.RegelorganeZeileReportModels).Select(z => z.Formelzeichen));
                Assert.Equal(4, seite.HeizungsTeilstreckeErgebnisViewModels.Count());
            }

            // the worst circuit: 7 hPa of pipe friction, its valve at presetting 5 takes the other 35, nothing is left
            Assert.Equal(Text(7), fern.AnteilRohrreibungZeileReportModel.Gesamtkreis);
            var thvFern = fern.RegelorganeZeileReportModels.Single(z => z.Formelzeichen == "THV");
            Assert.Equal(Text(35), thvFern.Gesamtkreis);
            Assert.Equal("2", thvFern.TeilstreckenNummer);
            Assert.Equal(Text(0), fern.RestdruckZeileReportModel.Gesamtkreis);
            // the nearer circuit: 5 hPa of friction, its valve's presetting step 4 throttles 31, 6 hPa stay unbalanced
            Assert.Equal(Text(5), nah.AnteilRohrreibungZeileReportModel.Gesamtkreis);
            Assert.Equal(Text(31), nah.FooterRegelorganeZeileReportModel.Gesamtkreis);
            Assert.Equal(Text(6), nah.RestdruckZeileReportModel.Gesamtkreis);
        }
    }
}
