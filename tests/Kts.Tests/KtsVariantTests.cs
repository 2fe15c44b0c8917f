/*
 * Builds Moq fakes of the product data (two stations, one tank, a pump curve, three copper pipes
 * and the product line groups that list them) and a material repository that prices four articles.
 * The single test wires the real calculation services over these fakes, runs the variant search
 * and checks the number of variants, their order by cost, the price of the cheapest and the
 * options the search leaves behind. Station, ProductData and Preise are internal so that other
 * test classes can reuse them; KtsZwischenErgebnisTests takes its prices from Preise. Every fake
 * is built anew on each call, so tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Validation;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// The variant search over the product data: two stations (one and two heat exchangers) and
    /// one 1000 l tank in cascades of one or two, priced through the material repository.
    /// </summary>
    public class KtsVariantTests
    {
        /// <summary>
        /// Every link uses the manufacturer key "tal", which the test maps to the name "Talrovel"
        /// through its manufacturer list.
        /// </summary>
        private static DatanormLink Link(string artikel) => new DatanormLink("tal", artikel);

        /// <summary>
        /// Puts all given links into one product line with Id "76" and Name "Kupfer", so each group
        /// built here holds exactly one line.
        /// </summary>
        private static ProduktfolgenGruppe Gruppe(string id, params DatanormLink[] links) =>
            new ProduktfolgenGruppe(id, new List<Produktfolge> { new Produktfolge { Id = "76", Name = "Kupfer", Produkte = links.Select(l => new ProduktfolgeItem { DatanormLink = l }).ToList() } });

        /// <summary>
        /// Both stations share the Cu design, DN 32, 30 plates and the same integrated pump link;
        /// they differ only in article number and unit count.
        /// </summary>
        internal static IFrischwasserStation Station(string artikel, int geräte)
        {
            var druckverlust = new Mock<INennweitenUnabhängigerKennlinienDruckverlust>();
            // The pressure drop grows with the square of the flow per unit: at 1 l/s a one-unit
            // station gives 150 hPa, while a two-unit station puts 0.5 l/s through each unit and
            // gives 150 × 0.25 = 37.5 hPa.
            druckverlust.Setup(d => d.BerechneDruckverlust(It.IsAny<Volumenstrom>(), It.IsAny<double?>()))
                .Returns((Volumenstrom v, double? r) => DruckVerlust.FromHPa(150 * Math.Pow(v.InLtrProSek / geräte, 2)));
            var station = new Mock<IFrischwasserStation>();
            station.Setup(s => s.DatanormLink).Returns(Link(artikel));
            station.Setup(s => s.AnzahlGeräte).Returns(geräte);
            station.Setup(s => s.WärmetauscherAusführung).Returns(WärmetauscherAusführung.Cu);
            station.Setup(s => s.Nennweite).Returns(32);
            station.Setup(s => s.Plattenanzahl).Returns(30);
            // ProductData registers this link as the only pump, so both stations use the same
            // curve.
            station.Setup(s => s.IntegriertePumpe).Returns(Link("PUMPE"));
            station.Setup(s => s.DruckverlustPrimär).Returns(druckverlust.Object);
            return station.Object;
        }

        /// <summary>
        /// The only tank: 1000 l at pressure stage 6, with a single kv value of 25 m³/h.
        /// </summary>
        private static Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoTank Tank()
        {
            var tank = new Mock<Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoTank>();
            tank.Setup(t => t.DatanormLink).Returns(Link("TANK1000"));
            tank.Setup(t => t.DruckStufe).Returns(6);
            tank.Setup(t => t.TankVolumen).Returns(Volumen.FromLtr(1000));
            tank.Setup(t => t.TankbodenVolumen).Returns(Volumen.FromLtr(60));
            tank.Setup(t => t.ZylinderHöhe).Returns(Länge.FromMeter(1.6));
            tank.Setup(t => t.Durchmesser).Returns(Durchmesser.FromMilliMeter(900));
            tank.Setup(t => t.KvWerte).Returns(new[] { KvWert.FromM3ProH(25) });
            tank.Setup(t => t.AbstandUntersterAnschlussZuUntererSchweissnaht).Returns(Länge.FromMeter(0.1));
            return tank.Object;
        }

        internal static IProductData ProductData()
        {
            // These article numbers are the ones listed in the KTS-THERMOBOX group and priced in
            // Preise; the first station has one unit, the second two.
            var stationen = new[] { Station("9152010100", 1), Station("9152000200", 2) };
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            // Because of It.IsAny, both stations come back for any list of links.
            technischeDaten.Setup(t => t.GetProdukte<IFrischwasserStation>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(stationen);
            technischeDaten.Setup(t => t.GetProdukte<Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoTank>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { Tank() });

            // Pump curve in l/h and cm of head: 6 m at zero flow, 1 m at 3600 l/h.
            var kurve = new List<IPumpCurveItem>();
            // Three points on the maximum level: the head falls 130 cm over the first 1800 l/h and
            // 370 cm over the next 1800 l/h.
            foreach (var (flow, head) in new[] { (0.0, 600.0), (1800.0, 470.0), (3600.0, 100.0) })
            {
                var punkt = new Mock<IPumpCurveItem>();
                punkt.Setup(p => p.Volumenstrom).Returns(flow);
                punkt.Setup(p => p.Förderhöhe).Returns(head);
                kurve.Add(punkt.Object);
            }
            var stufe = new Mock<IPumpLevel>();
            stufe.Setup(s => s.DataPoints).Returns(kurve);
            var pumpe = new Mock<IPhysicalPump>();
            pumpe.Setup(p => p.MaxLevel).Returns(stufe.Object);
            // Only MaxLevel is set up on the pump, so any other level returns the loose mock's
            // default.
            technischeDaten.Setup(t => t.GetProdukt<IPhysicalPump>(Link("PUMPE"))).Returns(pumpe.Object);

            // Produces the links CU25, CU32 and CU40, which make up the KTS-ROHRSYSTEM group.
            var rohrLinks = new[] { 25, 32, 40 }.Select(dn => Link("CU" + dn)).ToArray();
            foreach (var dn in new[] { 25, 32, 40 })
            {
                // The inner diameter is one millimetre above the nominal size, so DN 32 gives 33
                // mm. All three pipes share a roughness of 0.0015 mm.
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(dn + 1), Rohrrauhigkeit = Länge.FromMilliMeter(0.0015) };
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(Link("CU" + dn))).Returns(rohr);
                // The same pipe instance is returned under IRohr and under IProdukt, so a lookup
                // through either interface sees the same data.
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(Link("CU" + dn))).Returns(rohr);
            }

            var gruppen = new Mock<IProduktfolgenGruppenRepository>();
            gruppen.Setup(g => g.GetProduktfolgenGruppe("KTS-THERMOBOX")).Returns(Gruppe("KTS-THERMOBOX", Link("9152010100"), Link("9152000200")));
            gruppen.Setup(g => g.GetProduktfolgenGruppe("KTS-THERMOTANK")).Returns(Gruppe("KTS-THERMOTANK", Link("TANK1000")));
            // The pipe group is set up on TryGetProduktfolgenGruppe and the other two on
            // GetProduktfolgenGruppe. A call through the other method returns the loose mock's
            // default of null.
            gruppen.Setup(g => g.TryGetProduktfolgenGruppe("KTS-ROHRSYSTEM")).Returns(Gruppe("KTS-ROHRSYSTEM", rohrLinks));

            var productData = new Mock<IProductData>();
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.ProduktfolgenGruppenRepository).Returns(gruppen.Object);
            return productData.Object;
        }

        internal static IMaterialRepository Preise()
        {
            // Only these four article numbers have a price. Any other article, the pipes included,
            // makes the dictionary indexer throw KeyNotFoundException from inside the mock.
            var preise = new Dictionary<string, decimal> { ["9152010100"] = 3000m, ["9152000200"] = 5000m, ["TANK1000"] = 2500m, ["PUMPE"] = 300m };
            var material = new Mock<IMaterialRepository>();
            // Each call builds a new Article whose short text is the article number and whose
            // price history holds a single point.
            material.Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns((ArticleLink l) => new Article(l)
            {
                ShortText1 = l.ArticleNumber,
                ShortText2 = "",
                PriceHistory = new PriceHistory(new PricePoint(new DateTime(2020, 1, 1), preise[l.ArticleNumber])),
            });
            return material.Object;
        }

        [Fact]
        public void Variant_search_calculates_every_station_tank_combination_and_ranks_them_by_cost()
        {
            var productData = ProductData();
            var hersteller = new Mock<IManufacturerRepository>();
            // The key "tal" matches the links built by Link; the assertion on Hersteller expects
            // the name given here.
            hersteller.Setup(h => h.GetManufacturers()).Returns(new[] { new Manufacturer("tal", "Talrovel", null, null, null, null, null, null, null, null, null) });
            var wt = new WärmetauscherBerechnungNachTelviroService();
            // The real calculation services run over the fake product data. The validation service
            // gets an empty rule list.
            var berechnung = new KtsBerechnungsService(new ThermoboxBerechnung(wt), new ThermoboxHydraulikBerechnungsService(productData),
                new ThermotankFühlerBerechnungsService(), new KtsValidationService(new Talrovel.KTS.Services.Validation.Rules.ValidationRule[0]), productData, null);
            var varianten = new KtsVariantenBerechnungsService(berechnung, new FakeExceptionalProgressIndicator(), Preise(), hersteller.Object, productData);

            var optionen = new BerechnungsOptionen();
            optionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = Talrovel.KTS.ObjectModel.ThermoBoxAusführung.Cu;
            optionen.ThermoTankOptionen.SelectedAnzahlThermotanks = 2;
            optionen.PrimärkreisOptionen.AnzahlWinkel = 0;
            optionen.PrimärkreisOptionen.MitDreiwegeVentil = false;
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            // One draw-off of 0.4 l/s from 7:00 to 7:15.
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.4) });
            optionen.VerbrauchsProfile.Add(profil);
            // Runs before the search. The last two assertions read the options as this call and
            // the search leave them.
            berechnung.SetBedarfsAbhängigeDefaultOptions(optionen);

            var ergebnisse = varianten.PrüfeAlleVarianten(optionen);

            // Two stations times one tank in cascades of one and two.
            Assert.Equal(4, ergebnisse.Length);
            // Compares the results with a copy sorted ascending by Kosten, so the search must
            // return the cheapest variant first. OrderBy is stable, so ties keep their order.
            Assert.Equal(ergebnisse.OrderBy(e => e.Kosten).Select(e => e.Kosten), ergebnisse.Select(e => e.Kosten));
            var bestes = ergebnisse[0];
            Assert.Null(bestes.Exception);
            Assert.Equal("Talrovel", bestes.KtsBaugruppe.ThermoBox.Hersteller);
            // Preis is the sum of the station and tank prices from Preise. For the one-unit
            // station with the tank that would be 3000 + 2500 = 5500.
            Assert.Equal(bestes.KtsBaugruppe.ThermoBox.Preis + bestes.KtsBaugruppe.ThermoTank.Preis, bestes.Preis);
            // The first run after a demand change optimises the generator power to whole kW.
            Assert.False(optionen.ErstesDurchrechnenNachBedarfsprofilÄnderung);
            Assert.Equal(Math.Round(optionen.LeistungWärmeErzeuger.Value.InKW), optionen.LeistungWärmeErzeuger.Value.InKW);
        }
    }
}
