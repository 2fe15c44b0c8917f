/*
 * Builds curve parameters for components of the riser that the kernel designed, using mocked
 * products, articles and repositories. The first two tests give a valve a mocked product whose
 * loss grows with the square of the flow, then run the kernel so that the valve's section has a
 * design case. The valve's operating point is read from that case. The third test asks for a
 * product's curve without any section. The parameters come either through
 * KennlinienParameterFactory, after the drinking-water factory is registered, or directly through
 * TryCreateParameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The drinking-water curve parameters (195) of a component of the riser that the drinking-water kernel designed.
    /// </summary>
    public class TrinkwasserKennlinienParameterFactoryTests
    {
        [Fact]
        public void The_check_valve_of_the_circulation_return_gets_its_curve_with_the_operating_point_at_its_design_flow_and_loss()
        {
            // a check valve whose loss is 10 hPa at 100 l/h, growing with the square of the flow
            var produkt = new Mock<IArmaturMitNennweitenAbhängigenDruckverlust>();
            // The mock also implements IBauteilMitZweiAnschlüssen, so a type check for that
            // interface finds it.
            produkt.As<IBauteilMitZweiAnschlüssen>();
            produkt.Setup(p => p.DatanormLink).Returns(new DatanormLink("TAL", "RV15"));
            // Loss = 10 hPa · (flow in l/h / 100)², and the second argument is ignored; at 200 l/h
            // this gives 40 hPa.
            produkt.Setup(p => p.BerechneDruckverlust(It.IsAny<Volumenstrom>(), It.IsAny<double?>()))
                   .Returns<Volumenstrom, double?>((v, _) => DruckVerlust.FromHPa(10 * Math.Pow(v.InLtrProH / 100, 2)));
            var ventil = new Rückflussverhinderer();
            ventil.SetProdukt(produkt.Object);
            // The kernel designs the riser with this valve in it, and the valve's section is then
            // found by its built-in parts.
            var ergebnis = RechenkernTests.Berechne(RechenkernTests.Steigleitung(true, ventil), new List<IMessage>());
            var teilstrecke = (Teilstrecke)ergebnis.AlleTeilstrecken.Single(ts => ts.Einbauteile.Contains(ventil));
            var artikel = new Mock<IArticle>();
            artikel.Setup(a => a.ShortText1).Returns("Rückflussverhinderer DN 15");
            var material = new Mock<IMaterialRepository>();
            // Every article link resolves to this article, and its first short text is what the
            // parameters show.
            material.Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns(artikel.Object);
            var abhängigkeiten = new TrinkwasserKennlinienDependencies(material.Object, new Mock<IManufacturerRepository>().Object,
                new Mock<ITechnischeDatenRepository>().Object, new Mock<INormVolumenstromRepository>().Object, null, null);
            // as the drinking-water UI registers its factory
            KennlinienParameterFactoryFactory.Register(d => d is TrinkwasserKennlinienDependencies t ? new TrinkwasserKennlinienParameterFactory(t) : null);

            // No operating case is passed here, and the asserts below expect the point of the
            // section's design case.
            var parameter = KennlinienParameterFactory.CreateKennlinienParameter(abhängigkeiten, ventil, null, teilstrecke, null, false);

            Assert.Equal("Rückflussverhinderer DN 15", parameter.KurzText1);
            var punkt = Assert.Single(parameter.CurveParameters).ActualOperationPoint.Value;
            // the return section is sized in its circulation case: the valve's point is that case's flow (93.4 l/h)
            var volumenstrom = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(teilstrecke.AuslegungsFall.BetriebsFall).TryGetHydraulikDaten().Volumenstrom.Value;
            // The return section is designed in PwhZirkulation, so that case's hydraulic data hold
            // the 93.4 l/h.
            Assert.Equal(BetriebsFall.PwhZirkulation, teilstrecke.AuslegungsFall.BetriebsFall);
            Assert.Equal(93.4, volumenstrom.InLtrProH, 1);
            Assert.Equal(volumenstrom.InLtrProH, punkt.Volumenstrom.InLtrProH, 6);
            // At 93.4 l/h the loss is 10 · 0.934² ≈ 8.72 hPa.
            Assert.Equal(10 * Math.Pow(volumenstrom.InLtrProH / 100, 2), punkt.DruckVerlust.InHPa, 6);

            // the thermal disinfection drives 250 l/h round the circulation: asked for that case, the point is its flow
            teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.ThermischeDesinfektion).GetOrCreateGewerksErgebnis<TrinkwasserTeilstreckenErgebnis>().Volumenstrom = Volumenstrom.FromLtrProH(250);
            // The ThermischeDesinfektion case was just given 250 l/h, and this time that case is
            // asked for explicitly.
            punkt = Assert.Single(KennlinienParameterFactory.CreateKennlinienParameter(abhängigkeiten, ventil, BetriebsFall.ThermischeDesinfektion, teilstrecke, null, false).CurveParameters).ActualOperationPoint.Value;
            Assert.Equal(250, punkt.Volumenstrom.InLtrProH, 6);
            // At 250 l/h the loss is 10 · 2.5² = 62.5 hPa.
            Assert.Equal(10 * Math.Pow(2.5, 2), punkt.DruckVerlust.InHPa, 6);
        }

        [Fact]
        public void A_manual_throttle_valve_shows_its_setting_as_a_stepless_value_and_no_valve_point_for_a_setting_that_is_no_number()
        {
            // the circulation return's regulating valve: a manual throttle valve
            var produkt = new Mock<IDrosselArmaturManuell>();
            produkt.Setup(p => p.DatanormLink).Returns(new DatanormLink("TAL", "ZRV15"));
            produkt.Setup(p => p.BerechneDruckverlust(It.IsAny<Volumenstrom>(), It.IsAny<double?>()))
                   .Returns<Volumenstrom, double?>((v, _) => DruckVerlust.FromHPa(20 * Math.Pow(v.InLtrProH / 100, 2)));
            var ventil = new StatischesRegulierVentil();
            ventil.SetProdukt(produkt.Object);
            var ergebnis = RechenkernTests.Berechne(RechenkernTests.Steigleitung(true, ventil), new List<IMessage>());
            var teilstrecke = (Teilstrecke)ergebnis.AlleTeilstrecken.Single(ts => ts.Einbauteile.Contains(ventil));
            var abhängigkeiten = new TrinkwasserKennlinienDependencies(new Mock<IMaterialRepository>().Object, new Mock<IManufacturerRepository>().Object,
                new Mock<ITechnischeDatenRepository>().Object, new Mock<INormVolumenstromRepository>().Object, null, null);
            var factory = new TrinkwasserKennlinienParameterFactory(abhängigkeiten);
            // Asks for the section's design case and requires exactly one curve; it is called
            // again after each change of the setting.
            CurveParameters Kurve() => Assert.Single(factory.TryCreateParameter(produkt.Object, ventil, null, teilstrecke,
                teilstrecke.AuslegungsFall.BetriebsFall, false, abhängigkeiten).CurveParameters);

            // The setting is stored as text, and the asserts expect it read back as the number 2.5
            // with a stepless setting.
            ventil.Merkmale.Einstellwert = 2.5.ToString();
            var kurve = Kurve();
            Assert.Equal(2.5, kurve.VentilOperationPoint.VentilEinstellung.EinstellungNumerisch);
            Assert.True(kurve.VentilOperationPoint.VentilEinstellung.IsStufenloseEinstellung);
            // The valve point sits at the same flow as the operating point.
            Assert.Equal(kurve.ActualOperationPoint.Value.Volumenstrom.InLtrProH, kurve.VentilOperationPoint.Volumenstrom.InLtrProH, 6);

            // a setting that does not read as a number draws no valve point, the operating point stays
            ventil.Merkmale.Einstellwert = "offen";
            // This is the same request, made after the setting was changed to text that is no
            // number.
            kurve = Kurve();
            Assert.Null(kurve.VentilOperationPoint);
            Assert.NotNull(kurve.ActualOperationPoint);
        }

        [Fact]
        public void A_fresh_water_station_shown_without_a_section_gets_its_secondary_curve_without_an_operating_point()
        {
            var produkt = new Mock<IFrischwasserStation>();
            produkt.Setup(p => p.DatanormLink).Returns(new DatanormLink("TAL", "FWS1"));
            var artikel = new Mock<IArticle>();
            artikel.Setup(a => a.ShortText1).Returns("Frischwasserstation");
            var material = new Mock<IMaterialRepository>();
            material.Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns(artikel.Object);
            var abhängigkeiten = new TrinkwasserKennlinienDependencies(material.Object, new Mock<IManufacturerRepository>().Object,
                new Mock<ITechnischeDatenRepository>().Object, new Mock<INormVolumenstromRepository>().Object, null, null);
            // This factory is used directly, without registration.
            var factory = new TrinkwasserKennlinienParameterFactory(abhängigkeiten);

            // the station picked from the product list: no section, so no design case to take a point from
            var parameter = factory.TryCreateParameter(produkt.Object, new Rückflussverhinderer(), null, null, BetriebsFall.Entnahme, false, abhängigkeiten);

            // Even without a section, one curve is still returned.
            var kurve = Assert.Single(parameter.CurveParameters);
            Assert.Null(kurve.ActualOperationPoint);
        }
    }
}
