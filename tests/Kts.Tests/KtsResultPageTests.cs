/*
 * Runs the KTS calculation and variant search over the mocked product data of KtsVariantTests,
 * without the WPF wizard pages. The result page's view models are filled from a design the state
 * controller found plausible. A choice of tube exchangers must keep only tube stations. The
 * services built by KtsSingletonServices must reject single tanks whose draw-off inflow is too
 * fast. The Varianten helper changes the options it is given in place, adding the morning draw-off
 * and its demand defaults, so it must run before any variants are calculated.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.ObjectModel;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Moq;
using Talrovel.Core.Products;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Validation;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.Services.Visualization.Thermotank;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.KTS.UI.ViewModels.WizardPages;
using Talrovel.KTS.ViewModels;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// Has no fields; each test builds its own product data and options.
    /// </summary>
    public class KtsResultPageTests
    {
        /// <summary>The variant search over the product data, and options for a morning draw-off of 0.4 l/s with their demand defaults.</summary>
        private static KtsVariantenBerechnungsService Varianten(Talrovel.Core.Products.IProductData productData, BerechnungsOptionen optionen, ThermoBoxAusführung ausführung)
        {
            // The calculation service is assembled from the thermo-box, hydraulic and tank-sensor
            // calculations. Its validation service gets an empty rule array, so the search this
            // helper returns applies no validation rules; its last argument is null.
            var berechnung = new KtsBerechnungsService(new ThermoboxBerechnung(new WärmetauscherBerechnungNachTelviroService()), new ThermoboxHydraulikBerechnungsService(productData),
                new ThermotankFühlerBerechnungsService(), new KtsValidationService(new Talrovel.KTS.Services.Validation.Rules.ValidationRule[0]), productData, null);
            // Cu or Rohr decides which heat exchanger design the variant search considers. Two
            // tanks, no elbows and no three-way valve are fixed for every test.
            optionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = ausführung;
            optionen.ThermoTankOptionen.SelectedAnzahlThermotanks = 2;
            optionen.PrimärkreisOptionen.AnzahlWinkel = 0;
            optionen.PrimärkreisOptionen.MitDreiwegeVentil = false;
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            // A draw-off of 0.4 l/s for 15 minutes, from 07:00 to 07:15.
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = System.TimeSpan.FromHours(7), UhrzeitBis = System.TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.4) });
            optionen.VerbrauchsProfile.Add(profil);
            // The demand-dependent defaults are set only after the profile has been added to the
            // options.
            berechnung.SetBedarfsAbhängigeDefaultOptions(optionen);
            var hersteller = new Mock<IManufacturerRepository>();
            // The manufacturer repository knows a single manufacturer, "tal".
            hersteller.Setup(h => h.GetManufacturers()).Returns(new[] { new Manufacturer("tal", "Talrovel", null, null, null, null, null, null, null, null, null) });
            return new KtsVariantenBerechnungsService(berechnung, new FakeExceptionalProgressIndicator(), KtsVariantTests.Preise(), hersteller.Object, productData);
        }

        /// <summary>
        /// The result page over the combination chosen on the grid page, as its activation fills it
        /// (the page itself, a WPF wizard page, does not run under Mono): the cumulative line, the pump
        /// chart's operating point, the tank picture and the primary pipe of the design 208 computed.
        /// </summary>
        [Fact]
        public void Result_page_shows_the_design_of_the_chosen_combination()
        {
            var productData = KtsVariantTests.ProductData();
            var dokument = new KtsDocumentData();
            var varianten = Varianten(productData, dokument.BerechnungsOptionen, ThermoBoxAusführung.Cu);
            // The controller works over the document's data, the variant search, and one station
            // with article "9152000200".
            var controller = new KtsDocumentStateController(dokument, varianten, new[] { KtsVariantTests.Station("9152000200", 2) });
            // Calculates the variants; PlausibleBerechnungsErgebnisse must be non-empty
            // afterwards, or Last throws.
            controller.StartCalculation();

            // The last plausible result stands for the combination chosen on the grid page.
            var gewählt = controller.PlausibleBerechnungsErgebnisse.Last();
            var summen = new SummenlinienViewModel();
            var kennlinien = new Talrovel.KTS.UI.ViewModels.Controls.KennlinienChartViewModel();
            var tank = new ThermotankVisualizationViewModel(new ThermoTankImageGenerator());

            summen.Init(gewählt);
            // The pump chart gets the design's station, both operating points, the device curve
            // and a plot model built from the same result.
            kennlinien.Init(gewählt.KtsBaugruppe.ThermoBox, gewählt.AuslegungsPrimärkreisBetriebspunkt, gewählt.PrimärkreisBetriebspunktVollePumpenleistung,
                gewählt.GeraeteKennlinie, Talrovel.Kts.OxyPlot.Factories.PumpenKennliniePlotModelFactory.Create(gewählt, null, null));
            tank.SetThermoTank(gewählt.KtsBaugruppe.ThermoTank);

            Assert.Equal(1440, summen.SummenlinieInKWh.Count);
            Assert.Equal(gewählt.Summenlinie.SpitzenLeistung.InKW, summen.SpitzenLeistungInKW);
            Assert.Equal(gewählt.AuslegungsPrimärkreisBetriebspunkt, kennlinien.BetriebsPunkt);
            // The pipe network's pressure loss must be positive, so the chart has a system curve
            // to show.
            Assert.True(kennlinien.DruckverlustRohrnetz.InHPa > 0);
            Assert.NotNull(tank.ThermoTank);
            Assert.Equal(gewählt.KtsBaugruppe.ThermoTank.Durchmesser, tank.Durchmesser);
            // The design's primary pipe has nominal size 32.
            Assert.Equal(32, gewählt.NennweitePrimarkreisRohr);
        }

        /// <summary>
        /// A choice of tube exchangers (Rohr) keeps the tube stations of the product line, and only
        /// them; each design carries the station's tube design.
        /// </summary>
        [Fact]
        public void Choice_of_tube_exchangers_keeps_only_the_tube_stations()
        {
            var productData = KtsVariantTests.ProductData();
            var rohr = KtsVariantTests.Station("9152000200", 2);
            // Only this station is marked as a tube-bundle exchanger; the other keeps whatever
            // Station set up.
            Mock.Get(rohr).Setup(s => s.WärmetauscherAusführung).Returns(WärmetauscherAusführung.Rohrbündelerwärmer);
            // The repository returns both stations for any link list, so the tube choice must
            // filter out the other one itself.
            Mock.Get(productData.TechnischeDatenRepository).Setup(t => t.GetProdukte<IFrischwasserStation>(It.IsAny<IEnumerable<DatanormLink>>()))
                .Returns(new[] { KtsVariantTests.Station("9152010100", 1), rohr });
            var optionen = new KtsDocumentData().BerechnungsOptionen;

            var baugruppen = Varianten(productData, optionen, ThermoBoxAusführung.Rohr).ErmittleAlleVarianten(optionen).ToArray();

            Assert.NotEmpty(baugruppen);
            // Same checks reference identity, so every variant must use the tube station itself.
            Assert.All(baugruppen, b => Assert.Same(rohr, b.ThermoBox.Produkt));
            Assert.All(baugruppen, b => Assert.Equal(ThermoBoxAusführung.Rohr, b.ThermoBox.Ausführung));
        }

        /// <summary>
        /// The wizard's services as StartPageFactory creates them: the variant search over the product
        /// data applies 208's rules (here the tank's inflow speed, which one tank exceeds and two in
        /// cascade keep); the profile stores are made under the program data folder.
        /// </summary>
        [Fact]
        public void Wizard_services_calculate_the_combinations_with_the_rules()
        {
            var productData = KtsVariantTests.ProductData();
            var hersteller = new Mock<IManufacturerRepository>();
            hersteller.Setup(h => h.GetManufacturers()).Returns(new[] { new Manufacturer("tal", "Talrovel", null, null, null, null, null, null, null, null, null) });
            var stationen = new[] { KtsVariantTests.Station("9152010100", 1), KtsVariantTests.Station("9152000200", 2) };
            foreach (var station in stationen)
                Mock.Get(station).Setup(s => s.DruckverlustSekundär).Returns(station.DruckverlustPrimär);
            Mock.Get(productData.TechnischeDatenRepository).Setup(t => t.GetProdukte<IFrischwasserStation>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(stationen);
            // Fetches the single tank the mocked repository returns (Single throws otherwise) and
            // reconfigures its mock.
            var tank = Mock.Get(productData.TechnischeDatenRepository.GetProdukte<IThermoTank>(new DatanormLink[0]).Single());
            tank.Setup(t => t.AnschlussDurchmesserInnen).Returns(Talrovel.Common.Domaintypes.Geometrie.Länge.FromMilliMeter(50));
            // The circulation and recharge limits are set to 10 m/s, so only the draw-off limit
            // below can reject a design.
            tank.Setup(t => t.MaximaleStrömungsGeschwindigkeitZirkulation).Returns(StrömungsGeschwindigkeit.FromMeterProSec(10));
            tank.Setup(t => t.MaximaleStrömungsGeschwindigkeitNachladung).Returns(StrömungsGeschwindigkeit.FromMeterProSec(10));
            // The morning draw-off enters one tank at about 0.21 m/s, two tanks in cascade at about 0.11 m/s each.
            tank.Setup(t => t.MaximaleStrömungsGeschwindigkeitZapfung).Returns(StrömungsGeschwindigkeit.FromMeterProSec(0.15));
            // A fresh folder that stands for the program data folder in which the profile stores
            // are created.
            var ordner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kts-" + System.Guid.NewGuid().ToString("N"));

            // The services are created with null as the first argument and the mocked prices,
            // technical data, product data and manufacturers.
            var services = KtsSingletonServices.CheckCreate(null, KtsVariantTests.Preise(), ordner, productData.TechnischeDatenRepository, productData, new Mock<IProductServices>().Object, hersteller.Object).Services;

            var optionen = new KtsDocumentData().BerechnungsOptionen;
            // The returned search is not used; the call only fills the options with the draw-off
            // and its defaults.
            Varianten(productData, optionen, ThermoBoxAusführung.Cu);
            var ergebnisse = services.KtsVariantenBerechnungsService.PrüfeAlleVarianten(optionen);
            // Every combination is returned, valid or not, and the count must be four.
            Assert.Equal(4, ergebnisse.Length);
            Assert.All(ergebnisse.Where(e => e.KtsBaugruppe.ThermoTank.AnzahlInKaskade == 2), e => Assert.True(e.IsValid));
            // Single tanks must carry the inflow speed message from the validation.
            Assert.All(ergebnisse.Where(e => e.KtsBaugruppe.ThermoTank.AnzahlInKaskade == 1),
                e => Assert.StartsWith("Die maximale Einströmgeschwindigkeit für die Entnahme", e.Info));
            Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(ordner, @"KtsDaten\Profile\Bedarfsprofile")));
            // The demand profile store starts empty.
            Assert.Empty(services.BedarfsProfilRepository.BedarfsProfile);
        }
    }
}
