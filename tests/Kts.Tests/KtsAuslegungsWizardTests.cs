/*
 * Checks the design wizard's product-line adapter over mocked product data, and the document state
 * controller that runs the variant calculation for the offered stations. The calculation tests
 * wire the real calculation services to the shared product data and prices of the variant tests
 * and to a mocked manufacturer list. They fill the document's options with a fixed setup and one
 * morning draw, then call StartCalculation. The controller raises start and finish events, keeps
 * its results while the options are unchanged, and recalculates and reselects after
 * SetBerechnungsoptionenToModified.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Products;
using Talrovel.KTS.AuslegungsWizard;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Validation;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;
using Xunit;

namespace Kts.Tests
{
    public class KtsAuslegungsWizardTests
    {
        /// <summary>
        /// One product-line group holding the given lines in order.
        /// </summary>
        private static ProduktfolgenGruppe Gruppe(string id, params Produktfolge[] produktfolgen)
            => new ProduktfolgenGruppe(id, produktfolgen.ToList());

        /// <summary>
        /// A product line whose items each hold one Datanorm link, in the given order.
        /// </summary>
        private static Produktfolge Folge(string id, string name, params DatanormLink[] produkte)
            => new Produktfolge { Id = id, Name = name, Produkte = produkte.Select(p => new ProduktfolgeItem { DatanormLink = p }).ToList() };

        /// <summary>The wizard's product lines: each group of the product data is cut down to the Datanorm links of its products, in order.</summary>
        [Fact]
        public void Product_lines_of_the_product_data_are_handed_to_the_wizard()
        {
            var station1 = new DatanormLink("TV", "FWS-20");
            var station2 = new DatanormLink("TV", "FWS-40");
            // Four groups keyed by id: the station group has two lines, the second without
            // products, and two groups have no lines at all.
            var gruppen = new Dictionary<string, ProduktfolgenGruppe>
            {
                ["KTS-FRISCHWASSERSTATION"] = Gruppe("KTS-FRISCHWASSERSTATION", Folge("fws", "Frischwasserstationen", station1, station2), Folge("fws2", "Kompakt")),
                ["KTS-THERMOTANK"] = Gruppe("KTS-THERMOTANK", Folge("tt", "Thermotanks", new DatanormLink("TV", "TT-500"))),
                ["KTS-3_WEGE_VENTIL"] = Gruppe("KTS-3_WEGE_VENTIL"),
                ["HZ-ROHRSYSTEM"] = Gruppe("HZ-ROHRSYSTEM"),
            };
            var repository = new Mock<IProduktfolgenGruppenRepository>();
            // The mock looks each id up in the dictionary, so an id not in it throws from the
            // indexer instead of returning null.
            repository.Setup(r => r.GetProduktfolgenGruppe(It.IsAny<string>())).Returns<string>(id => gruppen[id]);
            var productData = new Mock<IProductData>();
            productData.SetupGet(p => p.ProduktfolgenGruppenRepository).Returns(repository.Object);

            var adapter = new KtsProduktfolgenAdapter(productData.Object);

            var stationen = adapter.GetProduktfolgen("KTS-FRISCHWASSERSTATION").ToArray();
            Assert.Equal(new[] { "fws", "fws2" }, stationen.Select(s => s.Id));
            // Order counts the lines from 1 by their position within the group.
            Assert.Equal(new[] { 1, 2 }, stationen.Select(s => s.Order));
            Assert.Equal(new[] { station1, station2 }, stationen[0].Produkte);
            Assert.All(stationen, s => Assert.Equal("KTS-FRISCHWASSERSTATION", s.ProduktfolgenGruppenId));
            Assert.Equal("Thermotanks", adapter.GetProduktfolgenName("tt"));
            // An unknown line id gives null rather than throwing.
            Assert.Null(adapter.GetProduktfolgenName("unbekannt"));
        }
    
        /// <summary>
        /// The wizard's document state from its start page: one station of the product line is
        /// offered, the result page starts the calculation, and only that station's combinations are
        /// listed; without a change of the options the next activation keeps the results, and a new
        /// calculation chooses the cheapest plausible combination.
        /// </summary>
        [Fact]
        public void Result_page_calculates_the_combinations_of_the_offered_station_once_per_change_of_the_options()
        {
            var productData = KtsVariantTests.ProductData();
            var hersteller = new Mock<IManufacturerRepository>();
            // One manufacturer with id tal, the same id as the offered station's Datanorm link
            // below.
            hersteller.Setup(h => h.GetManufacturers()).Returns(new[] { new Manufacturer("tal", "Talrovel", null, null, null, null, null, null, null, null, null) });
            // Composed of the thermobox calculation, its hydraulics, the tank sensor calculation
            // and a validation service with an empty rule list; its last dependency is null.
            var berechnung = new KtsBerechnungsService(new ThermoboxBerechnung(new WärmetauscherBerechnungNachTelviroService()), new ThermoboxHydraulikBerechnungsService(productData),
                new ThermotankFühlerBerechnungsService(), new KtsValidationService(new Talrovel.KTS.Services.Validation.Rules.ValidationRule[0]), productData, null);
            // The variant service runs that calculation over the combinations, with a fake
            // progress indicator and the shared prices.
            var varianten = new KtsVariantenBerechnungsService(berechnung, new FakeExceptionalProgressIndicator(), KtsVariantTests.Preise(), hersteller.Object, productData);

            var dokument = new KtsDocumentData();
            var optionen = dokument.BerechnungsOptionen;
            // Fixed options: copper thermobox, two tanks, no angles and no three-way valve.
            optionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = Talrovel.KTS.ObjectModel.ThermoBoxAusführung.Cu;
            optionen.ThermoTankOptionen.SelectedAnzahlThermotanks = 2;
            optionen.PrimärkreisOptionen.AnzahlWinkel = 0;
            optionen.PrimärkreisOptionen.MitDreiwegeVentil = false;
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            // One draw of 0.4 l/s from 7:00 to 7:15: 0.4 × 900 s = 360 l.
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = System.TimeSpan.FromHours(7), UhrzeitBis = System.TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.4) });
            optionen.VerbrauchsProfile.Add(profil);
            // Called after the profile is added, so the options it sets see the morning draw.
            berechnung.SetBedarfsAbhängigeDefaultOptions(optionen);
            var angeboten = new DatanormLink("tal", "9152000200");
            // Only station 9152000200 is offered to the controller.
            var controller = new KtsDocumentStateController(dokument, varianten, new[] { KtsVariantTests.Station("9152000200", 2) });
            var ereignisse = new List<string>();
            controller.CalculationStarted += (s, e) => ereignisse.Add("start");
            // The finish event's flag is recorded, so the order and outcome of both events can be
            // checked.
            controller.CalculationFinished += (s, e) => ereignisse.Add("fertig:" + e.CalculationFinished);

            controller.StartCalculation();

            Assert.Equal(new[] { "start", "fertig:True" }, ereignisse);
            var ergebnisse = controller.BerechnungsErgebnisse;
            // Two combinations, all with the offered station's thermobox and all plausible.
            Assert.Equal(2, ergebnisse.Length);
            Assert.All(ergebnisse, e => Assert.Equal(angeboten, e.KtsBaugruppe.ThermoBox.Produkt.DatanormLink));
            Assert.Equal(ergebnisse, controller.PlausibleBerechnungsErgebnisse);
            // A selection is made so the next calls can show whether it survives.
            controller.SelectedBerechnungsErgebnis = controller.PlausibleBerechnungsErgebnisse.First();

            controller.StartCalculation();
            // With unchanged options the same array instance comes back and the selection stays.
            Assert.Same(ergebnisse, controller.BerechnungsErgebnisse);
            Assert.NotNull(controller.SelectedBerechnungsErgebnis);

            controller.SetBerechnungsoptionenToModified();
            controller.StartCalculation();
            // After marking the options modified, a new array is calculated and the selection
            // moves to the first plausible result.
            Assert.NotSame(ergebnisse, controller.BerechnungsErgebnisse);
            Assert.Same(controller.PlausibleBerechnungsErgebnisse.First(), controller.SelectedBerechnungsErgebnis);
        }
    

        /// <summary>
        /// A demand that none of the offered stations with its tanks can meet: the result page's
        /// calculation lists every combination with its reason and offers none to choose.
        /// </summary>
        [Fact]
        public void Demand_that_no_station_and_tank_meets_leaves_no_combination_to_choose()
        {
            var productData = KtsVariantTests.ProductData();
            var hersteller = new Mock<IManufacturerRepository>();
            hersteller.Setup(h => h.GetManufacturers()).Returns(new[] { new Manufacturer("tal", "Talrovel", null, null, null, null, null, null, null, null, null) });
            var berechnung = new KtsBerechnungsService(new ThermoboxBerechnung(new WärmetauscherBerechnungNachTelviroService()), new ThermoboxHydraulikBerechnungsService(productData),
                new ThermotankFühlerBerechnungsService(), new KtsValidationService(new Talrovel.KTS.Services.Validation.Rules.ValidationRule[0]), productData, null);
            var varianten = new KtsVariantenBerechnungsService(berechnung, new FakeExceptionalProgressIndicator(), KtsVariantTests.Preise(), hersteller.Object, productData);

            var dokument = new KtsDocumentData();
            var optionen = dokument.BerechnungsOptionen;
            optionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = Talrovel.KTS.ObjectModel.ThermoBoxAusführung.Cu;
            optionen.ThermoTankOptionen.SelectedAnzahlThermotanks = 2;
            optionen.PrimärkreisOptionen.AnzahlWinkel = 0;
            optionen.PrimärkreisOptionen.MitDreiwegeVentil = false;
            // 30 m³ drawn within one hour of the morning.
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            // 30000 / 3600 ≈ 8.33 l/s for the 3600 s from 7:00 to 8:00 gives 30000 l.
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = System.TimeSpan.FromHours(7), UhrzeitBis = System.TimeSpan.FromHours(8), Volumenstrom = Volumenstrom.FromLtrProSek(30000 / 3600.0) });
            optionen.VerbrauchsProfile.Add(profil);
            berechnung.SetBedarfsAbhängigeDefaultOptions(optionen);
            // Two stations are offered this time.
            var controller = new KtsDocumentStateController(dokument, varianten, new[] { KtsVariantTests.Station("9152010100", 1), KtsVariantTests.Station("9152000200", 2) });
            var ereignisse = new List<string>();
            // Only the finish event is recorded; it still reports True although no result is
            // valid.
            controller.CalculationFinished += (s, e) => ereignisse.Add("fertig:" + e.CalculationFinished);

            controller.StartCalculation();

            Assert.Equal(new[] { "fertig:True" }, ereignisse);
            // Four combinations for the two stations, each invalid and each with a non-empty
            // reason in Info.
            Assert.Equal(4, controller.BerechnungsErgebnisse.Length);
            Assert.All(controller.BerechnungsErgebnisse, e => Assert.False(e.IsValid));
            Assert.All(controller.BerechnungsErgebnisse, e => Assert.False(string.IsNullOrEmpty(e.Info)));
            // With no plausible result nothing can be selected, so the selection stays null.
            Assert.Empty(controller.PlausibleBerechnungsErgebnisse);
            Assert.Null(controller.SelectedBerechnungsErgebnis);
        }
    }
}
