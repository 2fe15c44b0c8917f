/*
 * Checks the pump characteristic-chart parameters for a pump that the product selection has sized.
 * A temporary folder holds one pump data file, PumpRepository reads it into the technical data,
 * and the Produktdaten stub answers every series query with a series containing only that pump.
 * AusgelegtePumpe runs the pump product rule for a circulation section at a fixed operating point.
 * CreateKennlinienParameter then builds the chart using the empty catalogue as its dependencies.
 * The static constructor registers the factory for this class's dependency type before any test of
 * the class runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.PumpProviders.Repositories;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;
using Produktfolge = Talrovel.Core.Produktfolgen.Contracts.Produktfolge;

namespace HydraulicUi.Tests
{
    public class KennlinienParameterFactoryTests
    {
        /// <summary>
        /// Manufacturer and article match the company and model attributes and the file name
        /// written by PumpenOrdner, so the series below points at that pump.
        /// </summary>
        private static readonly DatanormLink Regelpumpe = new DatanormLink("ACME", "RP2");

        // One delta-p-constant circulation pump (head in cm over l/h).
        private static string PumpenOrdner()
        {
            // The Guid in "N" format (32 hex digits) gives every call its own folder, so repeated
            // or parallel calls never share a pump file.
            var ordner = Path.Combine(Path.GetTempPath(), "kennlinien-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            File.WriteAllText(Path.Combine(ordner, "RP2.pump"), $@"<?xml version=""1.0"" encoding=""utf-8""?>
<pump company=""ACME"" model=""RP2"">
  <ordernumber>RP2</ordernumber><serie>ZP</serie><voltage>230 V</voltage>
  <maximaleFördermedienTemperatur>95</maximaleFördermedienTemperatur><minimaleFördermedienTemperatur>2</minimaleFördermedienTemperatur>
  <masse>2</masse><pumpenAnzahl>1</pumpenAnzahl><aktiv>true</aktiv>
  <levels><level id=""max""><point v=""0"" p=""600"" p1=""60"" /><point v=""1000"" p=""500"" p1=""80"" /><point v=""2000"" p=""300"" p1=""90"" /></level>
  <level id=""min""><point v=""0"" p=""200"" p1=""20"" /><point v=""1000"" p=""150"" p1=""25"" /><point v=""2000"" p=""50"" p1=""28"" /></level></levels>
  <controltype>DeltaPConstant</controltype><hauptAnwendungsBereich>HeizungRaumlufttechnikKälte</hauptAnwendungsBereich><bauart>InlinePumpe</bauart>
  <nennweite>25</nennweite><pn>PN 10</pn><pmin>50</pmin><pmax>600</pmax>
  <anschluss anschlussFormKennung=""MUFF"" verbindungsArt=""2999"" nennweite=""25"" />
</pump>");
            return ordner;
        }

        /// <summary>Product data of the test: the pump file as the technical data read it, and one pump series.</summary>
        private class Produktdaten : IProductData, IProduktfolgeProvider, IProduktfolgenGruppenRepository
        {
            /// <summary>
            /// The pump repository is the only technical-data provider, so the selection can only
            /// see the one pump file.
            /// </summary>
            public Produktdaten(string ordner) =>
                TechnischeDatenRepository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new PumpRepository(ordner) });

            public ITechnischeDatenRepository TechnischeDatenRepository { get; }
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => this;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository => this;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
            /// <summary>
            /// Every argument is ignored; any query returns the same series, whose only entry is
            /// Regelpumpe.
            /// </summary>
            public Produktfolge TryGetProduktfolge(DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId, string bauteilSymbolId) =>
                new Produktfolge(new[] { Regelpumpe }, false, "Zirkulationspumpen", "ZP");
            /// <summary>
            /// There are no groups. Get returns a new empty group for any id, and saving does
            /// nothing.
            /// </summary>
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>A catalogue without articles, pictures or manufacturers: the chart keeps empty texts.</summary>
        private class LeererKatalog : IMaterialRepository, IManufacturerRepository
        {
            public string CurrrentAssortmentId => "DE";
            public IEnumerable<IArticle> GetArticles() => new IArticle[0];
            public IArticle TryGetArticle(ArticleLink articleLink) => null;
            public System.Windows.Media.Imaging.BitmapImage TryGetImage(ArticleLink articleLink) => null;
            public System.Drawing.Bitmap TryGetBitmap(ArticleLink articleLink) => null;
            public void ClearImageCache() { }
            public LazyBitmap TryGetLazyBitmap(ArticleLink articleLink) => null;
            public ManufacturerData[] GetManufacturers() => new ManufacturerData[0];
            public string TryGetLogoFilePath(ManufacturerId manufacturerId, string logoPath) => null;
            public ManufacturerData TryGetManufacturer(ManufacturerId manufacturerId) => null;
        }

        /// <summary>The trade's dependencies, registered with the base factory as a trade UI registers its own.</summary>
        private class Abhängigkeiten(LeererKatalog katalog) : KennlinienDependencies(katalog, katalog);

        /// <summary>
        /// The lambda returns null for any other dependency type, so it only builds a factory for
        /// this test's Abhängigkeiten and hands it both sides of the catalogue.
        /// </summary>
        static KennlinienParameterFactoryTests() =>
            KennlinienParameterFactoryFactory.Register(d => d is Abhängigkeiten a ? new KennlinienParameterFactory(a.MaterialRepository, a.ManufacturerRepository) : null);

        private static (TrinkwasserPumpe, Teilstrecke) AusgelegtePumpe()
        {
            var produktdaten = new Produktdaten(PumpenOrdner());
            var meldungen = new MessageCollection();
            // The adapter rule uses the drinking-water symbol id, and the pump rule reports
            // through the same message collection.
            var adapterRegel = new BauteilAdapterErmittlungsRegel(null, new ExtensionArmaturAdapterErmittlungsService(produktdaten, ExtensionArmaturAdapterErmittlungsService.TwSymbolId), meldungen, false, false, false);
            var regel = new PumpenProduktErmittlungsRegel(produktdaten, new PumpenProduktKostenErmittlungsRegel(), adapterRegel, meldungen);
            var pumpe = new TrinkwasserPumpe();
            // The section's pipe has nominal size 25, the same as the nennweite in the pump file.
            var teilstrecke = new Teilstrecke(new Einbauteil[] { pumpe }, Medium.TrinkwasserZirkulation, null, null, null, null) { Rohr = new Talrovel.Material.TechnicalData.RohreFormstücke.Rohr { Nennweite = 25 } };
            // 800 l/h against 150 hPa.
            regel.SetzeAmBestenPassendesProdukt(pumpe, teilstrecke, ConstRohrfolgeErmittler.Dummy,
                () => new BetriebsPunkt(Volumenstrom.FromLtrProH(800), DruckVerlust.FromHPa(150)), null, true);
            // After the selection, pumpe carries the chosen product; the first test relies on this
            // when it compares it with the curve's product.
            return (pumpe, teilstrecke);
        }

        [Fact]
        public void DieKennlinieDerAusgelegtenPumpe_ZeigtIhrenBetriebspunkt()
        {
            var (pumpe, teilstrecke) = AusgelegtePumpe();

            // The same empty catalogue serves as both material and manufacturer repository.
            var parameter = KennlinienParameterFactory.CreateKennlinienParameter(new Abhängigkeiten(new LeererKatalog()), pumpe, null, teilstrecke, null, true);

            // One pump gives one curve.
            var kurve = Assert.Single(parameter.CurveParameters);
            Assert.Same(pumpe.Produkt, kurve.Produkt);
            // The target point must reproduce the design point: within 3 decimals in l/h and
            // within 1 decimal in hPa.
            Assert.Equal(800, kurve.TargetOperationPoint.Value.Volumenstrom.InLtrProH, 3);
            Assert.Equal(150, kurve.TargetOperationPoint.Value.DruckVerlust.InHPa, 1);
            // The pipe network curve goes through the same point.
            Assert.Equal(kurve.TargetOperationPoint, kurve.ReferenzPunktRohrnetzKennlinie);
            // The catalogue has no article, so the short text stays empty rather than null.
            Assert.Equal("", parameter.KurzText1);
        }

        [Fact]
        public void EinBauteilAufEinerTeilstreckeAußerhalbDesFließwegs_HatKeineKennlinie()
        {
            var (pumpe, teilstrecke) = AusgelegtePumpe();
            // A flow path without sections cannot contain the pump's section, so the factory must
            // return null instead of a chart.
            var fließweg = new Talrovel.Core.Hydraulic.Fließwege.Fließweg(new Teilstrecke[0]);

            Assert.Null(KennlinienParameterFactory.CreateKennlinienParameter(new Abhängigkeiten(new LeererKatalog()), pumpe, null, teilstrecke, fließweg, true));
        }
    }
}
