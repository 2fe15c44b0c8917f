using System;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Products.Produktfolgen.Model;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// The controls of the wizard's intermediate-result page (2 of 3).
    /// </summary>
    public class KtsZwischenErgebnisTests
    {
        /// <summary>
        /// The intermediate page's heat generation (the page itself, a WPF wizard page whose image loading
        /// calls Dispatcher.Invoke(Action), does not run under Mono): the generator power entered goes into
        /// the document's options, which then count as changed, and a power below the minimum that the
        /// demand profile needs is rejected with the minimum and the peak demand.
        /// </summary>
        [Fact]
        public void Generator_power_below_the_minimum_of_the_demand_profile_is_rejected()
        {
            var dokument = new KtsDocumentData();
            var optionen = dokument.BerechnungsOptionen;
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(8), Volumenstrom = Volumenstrom.FromLtrProSek(0.4) });
            optionen.VerbrauchsProfile.Add(profil);
            var controller = new KtsDocumentStateController(dokument, null, new IFrischwasserStation[0]) { BerechnungsoptionenModified = false };
            var produktfolgen = new Mock<IProduktfolgenRepository>();
            produktfolgen.Setup(p => p.GetProduktfolgen("HZ-ROHRSYSTEM")).Returns(new[] { new Produktfolge { Id = "76", Name = "Kupfer" } });
            var wärmeerzeugung = new WärmeerzeugungViewModel(produktfolgen.Object, () => controller, new Mock<IKtsImageGenerator>().Object);
            KtsDesignTests.CreateService(KtsDesignTests.CreateProductData()).CalcMinMaxLeistungenWärmeerzeuger(optionen, out var minimum, out var spitze);

            wärmeerzeugung.LeistungWärmeErzeugerInkW = minimum.InKW - 1;

            Assert.Equal(minimum.InKW - 1, optionen.LeistungWärmeErzeuger.Value.InKW, 6);
            Assert.True(controller.BerechnungsoptionenModified);
            Assert.Equal("Kupfer", wärmeerzeugung.SelectedProduktfolge.Name);
            var fehler = wärmeerzeugung[nameof(wärmeerzeugung.LeistungWärmeErzeugerInkW)];
            Assert.Equal($"Minimal notwendige Wärmeerzeugerleistung: {minimum.InKW:F0} kW\r\nSpitzenbedarf: {spitze.InKW:F0} kW", fehler);
            Assert.True(minimum.InKW >= 1 && spitze > minimum);

            wärmeerzeugung.LeistungWärmeErzeugerInkW = minimum.InKW;
            Assert.True(string.IsNullOrEmpty(wärmeerzeugung[nameof(wärmeerzeugung.LeistungWärmeErzeugerInkW)]));
        }

        /// <summary>
        /// Fixing a product in the drinking-water heater's editor pins both unit counts to the station's
        /// and takes over its exchanger design: a plate station gives the plate design.
        /// </summary>
        [Fact]
        public void Fixed_station_pins_the_unit_counts_and_takes_over_its_plate_design()
        {
            var platte = new Mock<IFrischwasserStation>();
            platte.Setup(s => s.DatanormLink).Returns(new DatanormLink("tal", "9152000200"));
            platte.Setup(s => s.AnzahlGeräte).Returns(3);
            platte.Setup(s => s.WärmetauscherAusführung).Returns(WärmetauscherAusführung.Plattenerwärmer);
            var controller = new KtsDocumentStateController(new KtsDocumentData(), null, new IFrischwasserStation[0]);
            var trinkwasserErwärmer = new TrinkwasserErwärmerViewModel(() => controller, null, new[] { platte.Object }, KtsVariantTests.Preise())
            {
                SelectedMindestAnzahlThermoboxen = 1,
                SelectedMaximalAnzahlThermoboxen = 5,
                SelectedThermoBoxAusführung = ThermoBoxAusführung.Cu,
            };

            trinkwasserErwärmer.FestgelegteArtikelNummer = "9152000200";

            Assert.Equal(3, trinkwasserErwärmer.SelectedMindestAnzahlThermoboxen);
            Assert.Equal(3, trinkwasserErwärmer.SelectedMaximalAnzahlThermoboxen);
            Assert.Equal(ThermoBoxAusführung.Platte, trinkwasserErwärmer.SelectedThermoBoxAusführung);
            Assert.False(trinkwasserErwärmer.IsCalcedProduct);
        }
    }
}
