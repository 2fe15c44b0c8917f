/*
 * Tests pump selection and pump validation against two pump data files written to a fresh
 * temporary folder. PumpenOrdner writes the files, and Produktdaten reads them through a
 * PumpRepository and offers one series holding both pumps. In the first test
 * PumpenProduktErmittlungsRegel picks and sets a pump for a required operating point, and
 * PumpenValidationRule must then accept it. The second test sets each pump product directly:
 * validation rejects the fixed-speed pump at 800 l/h and 150 hPa, but accepts the delta-p-constant
 * pump at 300 hPa even with its lowest level set.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.PumpProviders.Repositories;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;
using Produktfolge = Talrovel.Core.Produktfolgen.Contracts.Produktfolge;

namespace HydraulicServices.Tests
{
    public class PumpRulesTests
    {
        /// <summary>
        /// Their second parts equal the model and order numbers that PumpenOrdner writes into the
        /// pump files and uses as file names.
        /// </summary>
        private static readonly DatanormLink Kennlinienpumpe = new DatanormLink("ACME", "KP1");
        private static readonly DatanormLink Regelpumpe = new DatanormLink("ACME", "RP2");

        // Two circulation pumps: a fixed-speed one with one curve (head in cm over l/h) and a
        // delta-p-constant one whose maximum curve reaches 500 cm at 1000 l/h.
        private static string PumpenOrdner()
        {
            // A GUID-named folder per call, so tests running in the same temp directory do not
            // overwrite each other's files.
            var ordner = Path.Combine(Path.GetTempPath(), "pumpen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            // Flow v runs 0, 500, 1000 while p falls 200, 150, 50; read linearly, 800 l/h lies
            // three fifths of the way from 500 to 1000, giving 150 - 60 = 90 cm, about the 88 hPa
            // quoted in the first test.
            File.WriteAllText(Path.Combine(ordner, "KP1.pump"), Pumpe("KP1", "CharacteristicLine",
                "<level id=\"1\"><point v=\"0\" p=\"200\" p1=\"20\" /><point v=\"500\" p=\"150\" p1=\"25\" /><point v=\"1000\" p=\"50\" p1=\"28\" /></level>"));
            // At 800 l/h the max level gives 600 - 0.8 · 100 = 520 cm (about 510 hPa) and the min
            // level gives 200 - 0.8 · 50 = 160 cm (about 157 hPa), the figures quoted in the
            // second test.
            File.WriteAllText(Path.Combine(ordner, "RP2.pump"), Pumpe("RP2", "DeltaPConstant",
                "<level id=\"max\"><point v=\"0\" p=\"600\" p1=\"60\" /><point v=\"1000\" p=\"500\" p1=\"80\" /><point v=\"2000\" p=\"300\" p1=\"90\" /></level>" +
                "<level id=\"min\"><point v=\"0\" p=\"200\" p1=\"20\" /><point v=\"1000\" p=\"150\" p1=\"25\" /><point v=\"2000\" p=\"50\" p1=\"28\" /></level>"));
            return ordner;
        }

        /// <summary>
        /// nummer goes into both the model and the order number, and regelung into controltype.
        /// levels is inserted as raw XML, so it must be well-formed. All other fields are the same
        /// for both pumps.
        /// </summary>
        private static string Pumpe(string nummer, string regelung, string levels) =>
            $@"<?xml version=""1.0"" encoding=""utf-8""?>
<pump company=""ACME"" model=""{nummer}"">
  <ordernumber>{nummer}</ordernumber><serie>ZP</serie><voltage>230 V</voltage>
  <maximaleFördermedienTemperatur>95</maximaleFördermedienTemperatur><minimaleFördermedienTemperatur>2</minimaleFördermedienTemperatur>
  <masse>2</masse><pumpenAnzahl>1</pumpenAnzahl><aktiv>true</aktiv>
  <levels>{levels}</levels>
  <controltype>{regelung}</controltype><hauptAnwendungsBereich>HeizungRaumlufttechnikKälte</hauptAnwendungsBereich><bauart>InlinePumpe</bauart>
  <nennweite>25</nennweite><pn>PN 10</pn><pmin>50</pmin><pmax>600</pmax>
  <anschluss anschlussFormKennung=""MUFF"" verbindungsArt=""2999"" nennweite=""25"" />
</pump>";

        /// <summary>Product data of the test: the pump files as the technical data read them, and one circulation pump series.</summary>
        private class Produktdaten : IProductData, IProduktfolgeProvider, IProduktfolgenGruppenRepository
        {
            /// <summary>
            /// The PumpRepository reading ordner is the only provider, so the pump files are the
            /// only technical data in these tests.
            /// </summary>
            public Produktdaten(string ordner)
            {
                TechnischeDatenRepository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new PumpRepository(ordner) });
            }

            public ITechnischeDatenRepository TechnischeDatenRepository { get; }
            public IVdiRepository VdiRepository => null;
            /// <summary>
            /// The class is its own series provider and group repository; the VDI and group-info
            /// repositories are null here.
            /// </summary>
            public IProduktfolgeProvider ProduktfolgeProvider => this;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository => this;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;

            /// <summary>
            /// Ignores all arguments and returns a new series holding both pumps, fixed-speed
            /// first, for every part.
            /// </summary>
            public Produktfolge TryGetProduktfolge(DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId, string bauteilSymbolId) =>
                new Produktfolge(new[] { Kennlinienpumpe, Regelpumpe }, false, "Zirkulationspumpen", "ZP");

            // No screw connections for fittings in this catalogue.
            public System.Collections.Generic.IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            /// <summary>
            /// Each id yields a new empty group and saving does nothing, so no group data is kept
            /// between calls.
            /// </summary>
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new System.Collections.Generic.List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        // Built as the container builds it, with the parameterless constructor.
        private static TrinkwasserPumpe Zirkulationspumpe() => new TrinkwasserPumpe();

        // The circulation pump alone in its section, which has no drawn length.
        private static Teilstrecke PumpenTeilstrecke(TrinkwasserPumpe pumpe) =>
            new Teilstrecke(new Einbauteil[] { pumpe }, Medium.TrinkwasserZirkulation, null, null, null, null) { Rohr = new Rohr { Nennweite = 25 } };

        [Fact]
        public void Pumpenauswahl_NimmtDieRegelpumpeDieDenBetriebspunktSchafft_UndStelltSieEin()
        {
            var produktdaten = new Produktdaten(PumpenOrdner());
            var meldungen = new MessageCollection();
            // meldungen is shared with the product rule below, so Assert.Empty covers the messages
            // of both rules.
            var adapterRegel = new BauteilAdapterErmittlungsRegel(null, new ExtensionArmaturAdapterErmittlungsService(produktdaten, ExtensionArmaturAdapterErmittlungsService.TwSymbolId), meldungen, false, false, false);
            var regel = new PumpenProduktErmittlungsRegel(produktdaten, new PumpenProduktKostenErmittlungsRegel(), adapterRegel, meldungen);
            var pumpe = Zirkulationspumpe();
            var teilstrecke = PumpenTeilstrecke(pumpe);
            // 800 l/h against 150 hPa: the fixed-speed pump gives only about 88 hPa there.
            var sollBetriebsPunkt = new BetriebsPunkt(Volumenstrom.FromLtrProH(800), DruckVerlust.FromHPa(150));

            // The required point is handed over as a function rather than as a value.
            regel.SetzeAmBestenPassendesProdukt(pumpe, teilstrecke, ConstRohrfolgeErmittler.Dummy, () => sollBetriebsPunkt, null, true);

            // Only the regulated pump reaches 150 hPa at 800 l/h, so it must be set both as the
            // link and as the product.
            Assert.Equal(Regelpumpe, pumpe.DatanormLink);
            Assert.Equal(Regelpumpe, pumpe.Produkt.DatanormLink);
            var eingestellt = pumpe.Merkmale.EingestelltesPumpenProdukt;
            // Both levels of the regulated pump exceed 150 hPa at 800 l/h (about 510 and 157 hPa),
            // yet max is the level the test expects to be set.
            Assert.Equal("max", eingestellt.PumpLevelId);
            // A regulated pump runs at the required point.
            Assert.Equal(800, eingestellt.VolumenstromInLiterProH, 6);
            Assert.Equal(150, eingestellt.DeltaP, 6);
            Assert.Empty(meldungen.ToArray());
            // A null result means validation found nothing to report.
            Assert.Null(new PumpenValidationRule().ValidierePumpe(pumpe));
        }

        [Fact]
        public void Pumpenvalidierung_LehntDieKennlinienpumpeAb_DieDenDruckNichtSchafft_DieRegelpumpeZaehltMitIhrerHoechstenKennlinie()
        {
            var produktdaten = new Produktdaten(PumpenOrdner());
            var pumpe = Zirkulationspumpe();
            // The product is loaded from the repository by link as IPhysicalPump, bypassing the
            // selection rule.
            pumpe.SetProdukt(produktdaten.TechnischeDatenRepository.GetProdukt(Kennlinienpumpe, typeof(IPhysicalPump)));
            pumpe.Volumenstrom = Volumenstrom.FromLtrProH(800);
            // 150 hPa at 800 l/h is above the roughly 88 hPa of the single curve, so validation
            // must fail.
            pumpe.PumpenDruckdifferenz = DruckVerlust.FromHPa(150);

            var fehler = new PumpenValidationRule().ValidierePumpe(pumpe);

            Assert.Same(pumpe, Assert.IsType<InvalidPumpeException>(fehler).Pumpe);
            // The message id is compared as a literal.
            Assert.Equal("PumpenLeistungNichtAusreichend", fehler.DitaText.MessageId);

            // A delta-p-constant pump is checked against its maximum curve, whatever level is set:
            // at 800 l/h its lowest curve gives about 157 hPa, its highest about 510 hPa.
            pumpe.SetProdukt(produktdaten.TechnischeDatenRepository.GetProdukt(Regelpumpe, typeof(IPhysicalPump)));
            // With the min level set, about 157 hPa is available against the 300 hPa required
            // next, so the check can pass only if the max curve is used.
            pumpe.Merkmale.EingestelltesPumpenProdukt.PumpLevelId = "min";
            pumpe.PumpenDruckdifferenz = DruckVerlust.FromHPa(300);
            // The mode comes from the DeltaPConstant controltype written into the regulated pump's
            // file.
            Assert.Equal(PumpOperationMode.DeltaPConstant, pumpe.Merkmale.EingestelltesPumpenProdukt.PumpOperationMode);
            Assert.Null(new PumpenValidationRule().ValidierePumpe(pumpe));
        }
    }
}
