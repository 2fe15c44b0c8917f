/*
 * Builds a small flow path by hand and checks what AbwasserHebeAnlagenCalculator makes of it: a WC
 * section, then two pressure pipe sections, the first of which holds the plant's pump outlet. The
 * sections are chained through four nodes, the pipe article comes from a stubbed material
 * repository, and the inlet section's design data supplies the flow sums. The asserts trace each
 * reported value back to these inputs: length, nominal width, article texts, geodetic height, pipe
 * volume, flows and the fixture list.
 */
using System.Linq;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The lifting-plant result that the wastewater report (277) prints: a WC drains into a lifting
    /// plant whose pump pushes through a pressure pipe of two sections; the result sums the
    /// pressure pipe, lists the fixtures feeding the plant and takes the pipe's article texts.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class WastewaterReportLiftingPlantTests
    {
        /// <summary>
        /// Sets the type and a fixed length on a test section between two nodes; the fixed lengths
        /// are what the pressure pipe length adds up, 10 + 5 = 15 m.
        /// </summary>
        private static AbwasserTestTeilstrecke Strecke(Einbauteil[] einbauteile, TeilstreckenTyp.Abwasser typ, double längeInMeter, ITeilstreckenNode start,
            ITeilstreckenNode ende, Medium medium)
        {
            var teilstrecke = new AbwasserTestTeilstrecke(einbauteile, start, ende, medium: medium);
            teilstrecke.Merkmale.TeilstreckenTyp = typ;
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInMeter);
            return teilstrecke;
        }

        [Fact]
        public void Hebeanlage_Ergebnis_fasst_Druckleitung_und_Zulauf_fuer_den_Bericht_zusammen()
        {
            // Nodes H0 to H3 chain the inlet H0–H1 to the pressure sections H1–H2 and H2–H3.
            var knoten = Enumerable.Range(0, 4).Select(i => new TeilstreckenNode("H" + i)).ToArray();
            var wc = new EntwässerungsObjekt { DisplayName = "WC" };
            wc.Merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(2.0);
            // 400 hPa is 40 000 Pa; divided by 9.80665 m/s² and 1000 kg/m³ of water, that is the
            // 400 / 9.80665 / 10 m the assert computes.
            var hebeanlage = new AbwasserHebeAnlage { GeodätischerDruckVerlust = DruckVerlust.FromHPa(400) };

            var zulauf = Strecke(new Einbauteil[] { wc }, TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 2, knoten[0], knoten[1], Medium.Schmutzwasser);
            var druck1 = Strecke(new Einbauteil[] { hebeanlage.PumpenAusgang }, TeilstreckenTyp.Abwasser.Druckrohr, 10, knoten[1], knoten[2], Medium.Schmutzwasser);
            var druck2 = Strecke(new Einbauteil[0], TeilstreckenTyp.Abwasser.Druckrohr, 5, knoten[2], knoten[3], Medium.Schmutzwasser);
            // An inner diameter of 44 mm gives a 22 mm radius: 15 m × π × 0.022² m² ≈ 0.0228 m³,
            // the expected content of about 22.8 l.
            var rohr = new Rohr { Nennweite = 50, Innendurchmesser = Durchmesser.FromMilliMeter(44), Aussendurchmesser = Durchmesser.FromMilliMeter(50),
                DatanormLink = new DatanormLink("PEX", "PE50") };
            druck1.Rohr = rohr;
            druck2.Rohr = rohr;
            var zulaufDaten = zulauf.AuslegungsFall.GetAbwasserDaten();
            // The result's flow sums are read from these inlet design values, 2.0 and 1.0 l/s.
            zulaufDaten.SummeAnschlusswerte = Volumenstrom.FromLtrProSek(2.0);
            zulaufDaten.SchmutzwasserAbflussQww = Volumenstrom.FromLtrProSek(1.0);

            var artikel = new Article(new ArticleLink("PEX", "PE50")) { ShortText1 = "PE-HD Druckrohr", ShortText2 = "da 50" };
            var material = MockRepository.GenerateStub<IMaterialRepository>();
            // The stub returns the same article for any link, so the material text is its
            // ShortText1 and the article number matches the DatanormLink's second part.
            material.Stub(m => m.TryGetArticle(Arg<ArticleLink>.Is.Anything)).Return(artikel);

            var fließweg = new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { druck2, druck1, zulauf }));
            var ergebnis = Assert.Single(AbwasserHebeAnlagenCalculator.GetAbwasserHebeAnlageErgebnisse(new IAbwasserFließweg[] { fließweg }, material));

            Assert.Same(hebeanlage, ergebnis.HebeAnlage);
            Assert.Equal(15, ergebnis.DruckleitungLänge.InMeter, 6);
            Assert.Equal(50, ergebnis.Nennweite);
            Assert.Equal("PE-HD Druckrohr", ergebnis.DruckleitungMaterial);
            Assert.Equal("PE50", ergebnis.DruckLeitungArtikelnummer);
            // 400 hPa of geodetic loss is 4.08 m of water column.
            Assert.Equal(400 / 9.80665 / 10, ergebnis.GeodätischeHöhe.InMeter, 2);
            Assert.Equal(15 * System.Math.PI * 0.022 * 0.022 * 1000, ergebnis.Inhalt.InLtr, 3);
            Assert.Equal(2.0, ergebnis.SummeAnschlussWerte.InLtrProSek, 6);
            Assert.Equal(1.0, ergebnis.GesamtAbwasserAbfluss.InLtrProSek, 6);
            var verbraucher = Assert.Single(ergebnis.AbwasserVerbraucher);
            // The single WC gives one consumer entry with a count of 1 and its fixed connection
            // value of 2.0 l/s.
            Assert.Equal(1, verbraucher.Anzahl);
            Assert.Equal(2.0, verbraucher.AnschlussWert.InLtrProSek, 6);
            // Straight pipe without bends, branches or reducers: no fittings are listed.
            Assert.Empty(ergebnis.DruckLeitungsArmaturen);
        }
    }
}
