/*
 * Runs complete designs of a station and a tank through the calculation service, the chart
 * factory, the material service and the parts-list generator, with product data replaced by Moq
 * doubles. CreateProductData, CreateBaugruppe, CreateOptionen and CreateService are internal
 * builders that each test combines. The tests that expect a successful design first call
 * SetBedarfsAbhängigeDefaultOptions, then copy the resulting LeistungWärmeErzeuger into the
 * assembly's generator before calling BerechneKtsBaugruppe. The failure tests each change one
 * input, either a zero station price or a pipe series without DN 32, and check the exception text.
 * The later tests cover the circulation case, the material quantities and the parts-list texts and
 * prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Core.Products;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Kennlinien;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Materialermittlung;
using Talrovel.KTS.Services.Validation;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Xunit;
using ThermoTank = Talrovel.KTS.ObjectModel.ThermoTank;
using ThermoBox = Talrovel.KTS.ObjectModel.ThermoBox;

namespace Kts.Tests
{
    /// <summary>
    /// One design of a fresh-water station with a 1000 l tank: product data are test doubles that
    /// deliver one copper pipe series (DN 25, 32, 40), the station's primary pressure-loss curve
    /// and its pump curve.
    /// </summary>
    public class KtsDesignTests
    {
        /// <summary>
        /// The station and tank doubles return these links, so the material assertions can compare
        /// against them.
        /// </summary>
        private static readonly DatanormLink BoxLink = new DatanormLink("TAL", "9152000200");
        private static readonly DatanormLink TankLink = new DatanormLink("TAL", "9400001000");

        /// <summary>
        /// Each nominal size in nennweiten becomes a copper pipe with the link CU plus the size. It
        /// is registered both as IRohr and as IProdukt, so a lookup by either type finds it.
        /// </summary>
        internal static IProductData CreateProductData(params int[] nennweiten)
        {
            var links = new List<ProduktfolgeItem>();
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            foreach (var dn in nennweiten)
            {
                var link = new DatanormLink("TAL", "CU" + dn);
                links.Add(new ProduktfolgeItem { DatanormLink = link });
                // The inner diameter is the size plus 1 mm, so DN 32 gives 33 mm. The roughness of
                // 0.0015 mm is the same for every size.
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(dn + 1), Rohrrauhigkeit = Länge.FromMilliMeter(0.0015) };
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
            }

            // One group under the key KTS-ROHRSYSTEM holds one series named Kupfer. The design
            // test expects this name in RohrartBezeichnung.
            var gruppe = new ProduktfolgenGruppe("KTS-ROHRSYSTEM", new List<Produktfolge> { new Produktfolge { Id = "76", Name = "Kupfer", Produkte = links } });
            var gruppen = new Mock<IProduktfolgenGruppenRepository>();
            // Returns hands back this same group instance on every call, which lets a test add
            // items to its product list after setup.
            gruppen.Setup(g => g.TryGetProduktfolgenGruppe("KTS-ROHRSYSTEM")).Returns(gruppe);

            var productData = new Mock<IProductData>();
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.ProduktfolgenGruppenRepository).Returns(gruppen.Object);
            return productData.Object;
        }

        /// <summary>
        /// preisThermoBox defaults to 4000, which together with the tank's 2500 gives the 6500
        /// asserted as the design price. Passing 0 is how the missing-price test builds its
        /// assembly.
        /// </summary>
        internal static KtsBaugruppe CreateBaugruppe(double preisThermoBox = 4000)
        {
            // Primary loss of the station: 150 hPa at 1 l/s, rising with the square of the flow.
            var druckverlust = new Mock<INennweitenUnabhängigerKennlinienDruckverlust>();
            druckverlust.Setup(d => d.BerechneDruckverlust(It.IsAny<Volumenstrom>(), It.IsAny<double?>()))
                .Returns((Volumenstrom v, double? regelDifferenz) => DruckVerlust.FromHPa(150 * Math.Pow(v.InLtrProSek, 2)));
            var station = new Mock<IFrischwasserStation>();
            station.Setup(s => s.DruckverlustPrimär).Returns(druckverlust.Object);
            station.Setup(s => s.DatanormLink).Returns(BoxLink);
            var tankProdukt = new Mock<Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoTank>();
            tankProdukt.Setup(t => t.DatanormLink).Returns(TankLink);

            // Nennweite 32 is the size the primary pipe is checked against. The design test
            // expects a DN 32 pipe, and a series without that size fails with a message naming it.
            var thermoBox = new ThermoBox
            {
                Bezeichnung = "ThermoBox M 2", Produkt = station.Object, Nennweite = 32, PlattenAnzahl = 60, AnzahlInKaskade = 2, Preis = preisThermoBox,
                // Pump head over flow in m³/s and Pa: 600 hPa at zero flow, 100 hPa at 2 l/s.
                PumpenKennlinie = new PumpenKennlinie(new[] { new WertePaar(0, 60000), new WertePaar(0.0005, 56000), new WertePaar(0.001, 47000), new WertePaar(0.0015, 32000), new WertePaar(0.002, 10000) }),
            };
            var thermoTank = new ThermoTank
            {
                Bezeichnung = "ThermoTank 1000", Produkt = tankProdukt.Object, AnzahlInKaskade = 1, Preis = 2500, KvWert = KvWert.FromM3ProH(25),
                Volumen = Volumen.FromLtr(1000), KlöpperbodenVolumen = Volumen.FromLtr(60), HöheZylinder = Länge.FromMeter(1.6),
                AbstandUntersterAnschlussZuUntererSchweissnaht = Länge.FromMeter(0.1),
            };
            // The 40 kW set here is overwritten in the tests that take the generator power from
            // the demand profile.
            return new KtsBaugruppe(new WärmeErzeuger { Leistung = Leistung.FromKW(40) }, thermoTank, thermoBox);
        }

        internal static BerechnungsOptionen CreateOptionen()
        {
            var optionen = new BerechnungsOptionen { LeistungWärmeErzeuger = Leistung.FromKW(40) };
            optionen.ThermoBoxOptionen.TemperaturPWC = Temperatur.FromGradC(10);
            optionen.ThermoBoxOptionen.TemperaturPWH = Temperatur.FromGradC(60);
            optionen.PrimärkreisOptionen.AnzahlWinkel = 0;
            optionen.PrimärkreisOptionen.MitDreiwegeVentil = false;
            // These settings fix the primary circuit to a 10 m run without elbows and without a
            // three-way valve.
            optionen.PrimärkreisOptionen.Rohrlänge = Länge.FromMeter(10);
            // A shower peak of 0.4 l/s from 07:00 to 07:15.
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            // 0.25 h is the 15 minutes up to 07:15. At 0.4 l/s that is 360 l.
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.4) });
            optionen.VerbrauchsProfile.Add(profil);
            return optionen;
        }

        internal static KtsBerechnungsService CreateService(IProductData productData)
        {
            var wt = new WärmetauscherBerechnungNachTelviroService();
            // Unlike the calculation tests, the hydraulics service and the product data are
            // supplied here, both from the same product-data double. Only the last dependency
            // stays null.
            return new KtsBerechnungsService(new ThermoboxBerechnung(wt), new ThermoboxHydraulikBerechnungsService(productData),
                new ThermotankFühlerBerechnungsService(), new KtsValidationService(new Talrovel.KTS.Services.Validation.Rules.ValidationRule[0]), productData, null);
        }

        [Fact]
        public void Design_of_station_and_tank_sizes_the_primary_circuit_and_simulates_the_day()
        {
            var productData = CreateProductData(25, 32, 40);
            var service = CreateService(productData);
            var optionen = CreateOptionen();
            // As the program does after a demand change: generator power and peak flow from the profile.
            service.SetBedarfsAbhängigeDefaultOptions(optionen);
            var summenlinie = service.CreateSummenLinie(optionen);
            var baugruppe = CreateBaugruppe();
            // The assembly was built with 40 kW. This copy makes its generator carry the power
            // derived from the profile.
            baugruppe.WärmeErzeuger.Leistung = optionen.LeistungWärmeErzeuger.Value;

            var ergebnis = service.BerechneKtsBaugruppe(baugruppe, summenlinie, optionen);

            Assert.Equal(6500, ergebnis.Preis);
            Assert.Equal("Kupfer", optionen.PrimärkreisOptionen.RohrartBezeichnung);
            // DN 32 matches the station's Nennweite, not the smallest or the largest size in the
            // series.
            Assert.Equal(32, ergebnis.PrimarkreisRohr.Nennweite);
            // The design point may need no more flow than the pump delivers at full power.
            Assert.True(ergebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom <= ergebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom);
            Assert.True(ergebnis.AuslegungsPrimärkreisRücklaufTemperatur < Temperatur.FromGradC(70));
            Assert.True(ergebnis.AnzahlTaktungen >= 1);
            Assert.True(ergebnis.PwhTemperaturBeiSpitzenvolumenstrom.HasValue);
            // The station's maximum draw must cover the draw flow set during the design.
            Assert.True(baugruppe.ThermoBox.MaximaleEntnahme >= baugruppe.ThermoBox.EntnahmeVolumenstrom);
        }

        [Fact]
        public void Calculated_design_is_drawn_as_cumulative_line_and_pump_curve_charts()
        {
            var service = CreateService(CreateProductData(25, 32, 40));
            var optionen = CreateOptionen();
            service.SetBedarfsAbhängigeDefaultOptions(optionen);
            var baugruppe = CreateBaugruppe();
            baugruppe.WärmeErzeuger.Leistung = optionen.LeistungWärmeErzeuger.Value;
            var ergebnis = service.BerechneKtsBaugruppe(baugruppe, service.CreateSummenLinie(optionen), optionen);
            var charts = new Talrovel.Kts.OxyPlot.KtsChartFactory();

            var summenlinie = charts.GetSummenlinieBitmap(ergebnis, 800, 500, new System.Globalization.CultureInfo("de-DE")).GetBytes();
            // Both charts are drawn from the same result, and the pump chart gets null as its
            // second argument.
            var pumpe = charts.GetPumpenkennlinieBitmap(ergebnis, null, 800, 500, new System.Globalization.CultureInfo("de-DE")).GetBytes();

            // 0x89 is the first byte of the PNG signature. The 5000-byte minimum rules out
            // near-empty images.
            Assert.Equal(0x89, summenlinie[0]);
            Assert.Equal(0x89, pumpe[0]);
            Assert.True(summenlinie.Length > 5000 && pumpe.Length > 5000);
        }

        [Fact]
        public void Combination_without_price_is_not_calculated()
        {
            var service = CreateService(CreateProductData(25, 32, 40));
            var optionen = CreateOptionen();

            // Only the station price differs from the successful design. The thrown message must
            // mention the missing price.
            var ex = Assert.Throws<KtsBerechnungsException>(() => service.BerechneKtsBaugruppe(CreateBaugruppe(preisThermoBox: 0), service.CreateSummenLinie(optionen), optionen));
            Assert.Contains("kein Preis", ex.Message);
        }

        [Fact]
        public void Pipe_series_without_the_station_nominal_size_is_an_error()
        {
            // The series offers only DN 20 and DN 25, so it has no pipe of the station's size DN
            // 32.
            var service = CreateService(CreateProductData(20, 25));
            var optionen = CreateOptionen();

            var ex = Assert.Throws<KtsBerechnungsException>(() => service.BerechneKtsBaugruppe(CreateBaugruppe(), service.CreateSummenLinie(optionen), optionen));
            Assert.Contains("Nennweite 32", ex.Message);
        }

        [Fact]
        public void Pipe_series_that_lists_an_elbow_before_its_pipes_gives_the_pipe_of_the_station_size()
        {
            var productData = CreateProductData(25, 32, 40);
            var winkel = new ProduktfolgeItem { DatanormLink = new DatanormLink("TAL", "CUW90") };
            // Insert(0, …) puts the elbow ahead of every pipe. This change reaches the service
            // because the mock returns the same group instance that CreateProductData built.
            productData.ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe("KTS-ROHRSYSTEM").Produktfolgen.Single().Produkte.Insert(0, winkel);
            // Mock.Get recovers the mock behind the repository so that a further setup can be
            // added after creation. CUW90 is registered only for IProdukt, as a fitting with two
            // connections, and not for IRohr.
            Mock.Get(productData.TechnischeDatenRepository).Setup(t => t.GetProdukt<IProdukt>(winkel.DatanormLink)).Returns(new Mock<IFormstückMit2Anschlüssen>().Object);
            var service = CreateService(productData);
            var optionen = CreateOptionen();
            service.SetBedarfsAbhängigeDefaultOptions(optionen);
            var baugruppe = CreateBaugruppe();
            baugruppe.WärmeErzeuger.Leistung = optionen.LeistungWärmeErzeuger.Value;

            var ergebnis = service.BerechneKtsBaugruppe(baugruppe, service.CreateSummenLinie(optionen), optionen);

            // Even with the elbow first in the list, the chosen pipe is DN 32.
            Assert.Equal(32, ergebnis.PrimarkreisRohr.Nennweite);
        }

        [Fact]
        public void Hot_water_at_peak_flow_with_circulation_is_not_hotter_than_the_heating_supply()
        {
            var optionen = CreateOptionen();
            // The peak flow is set directly here instead of through
            // SetBedarfsAbhängigeDefaultOptions.
            optionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN = Volumenstrom.FromLtrProSek(0.2);
            // As much circulation as peak draw: 0.2 l/s at 10 °C and 0.2 l/s at 55 °C enter the station.
            optionen.ZirkulationsProfil = new ZirkulationsProfil { ZirkulationsVolumenstrom = Volumenstrom.FromLtrProSek(0.2), ThermoBoxOptionen = optionen.ThermoBoxOptionen };
            // Only the full-pump operating point is filled in: 1 l/s at 150 hPa, which is the
            // value the station's loss curve gives at that flow.
            var ergebnis = new BerechnungsErgebnis { PrimärkreisBetriebspunktVollePumpenleistung = new Talrovel.Common.Physics.Hydraulics.BetriebsPunkt(Volumenstrom.FromLtrProSek(1), DruckVerlust.FromHPa(150)) };

            new ThermoboxBerechnung(new WärmetauscherBerechnungNachTelviroService())
                .BerechnePwhTemperaturBeiSpitzenvolumenstrom(CreateBaugruppe(), optionen, ergebnis, Temperatur.FromGradC(70));

            var pwh = ergebnis.PwhTemperaturBeiSpitzenvolumenstrom.Value.InGradC;
            // Lower bound: equal flows at 10 and 55 °C mix to (10 + 55) / 2 = 32.5 °C. Upper
            // bound: the 70 °C supply temperature passed above.
            Assert.True(pwh > 32.5 && pwh <= 70, $"{pwh} °C");
        }

        [Fact]
        public void Material_list_holds_the_station_once_and_the_tank_per_cascade()
        {
            var baugruppe = CreateBaugruppe();
            // The tank cascade is raised to 2, while the station keeps the cascade count of 2 it
            // gets in CreateBaugruppe.
            baugruppe.ThermoTank.AnzahlInKaskade = 2;
            var ergebnis = new BerechnungsErgebnis { KtsBaugruppe = baugruppe, BerechnungsOptionen = CreateOptionen() };

            // Product data holding only DN 32 are enough here, since the assertions cover only the
            // station and tank entries.
            var material = new List<Talrovel.KTS.Exports.ProductId>(new KtsMaterialErmittlungsService(CreateProductData(32)).ErmittleMaterial(ergebnis));

            Assert.Equal(2, material.Count);
            Assert.Equal(BoxLink, material[0].DatanormLink);
            // The station is listed once even though its AnzahlInKaskade is 2, while the tank
            // quantity follows its cascade count.
            Assert.Equal(1, material[0].Anzahl);
            Assert.Equal(TankLink, material[1].DatanormLink);
            Assert.Equal(2, material[1].Anzahl);
        }

        [Fact]
        public void Parts_list_of_the_material_carries_article_texts_and_prices_under_the_KTS_trade()
        {
            var ergebnis = new BerechnungsErgebnis { KtsBaugruppe = CreateBaugruppe(), BerechnungsOptionen = CreateOptionen() };
            var material = new KtsMaterialErmittlungsService(CreateProductData(32)).ErmittleMaterial(ergebnis);
            // Only the station gets article data. Its two short texts and its single price point
            // produce the expected name and unit price.
            var artikel = new Talrovel.Material.Articles.Model.Article(new Talrovel.Material.Articles.Contract.Model.ArticleLink(BoxLink.HerstellerId, BoxLink.ArtikelId))
            {
                ShortText1 = "ThermoBox M",
                ShortText2 = "2er-Kaskade",
                PriceHistory = new Talrovel.Material.Articles.Contract.PriceHistory(new Talrovel.Material.Articles.Contract.PricePoint(new DateTime(2020, 1, 1), 4000m)),
            };
            var artikelDaten = new Talrovel.Material.Articles.Implementation.InMemoryArticlesRepository(new Talrovel.Material.Articles.Contract.IArticle[] { artikel });

            var stückliste = new Talrovel.KTS.Material.Partslist.StücklistenGeneratorService(artikelDaten).CreateStückliste(material, "Wohnanlage Süd");

            var stücke = stückliste.ToArray();
            Assert.Equal(2, stücke.Length);
            Assert.All(stücke, s => Assert.Equal("KTS", s.Gewerk));
            // The name joins ShortText1 and ShortText2 with a space.
            Assert.Equal("ThermoBox M 2er-Kaskade", stücke[0].ArtikelBezeichnung);
            Assert.Equal(4000m, stücke[0].Einzelpreis);
            // The tank has no article data: it stays in the list without price.
            Assert.StartsWith("<Keine Datanorm Daten hinterlegt>", stücke[1].ArtikelBezeichnung);
            Assert.Equal(0m, stücke[1].Einzelpreis);
        }
    }
}
