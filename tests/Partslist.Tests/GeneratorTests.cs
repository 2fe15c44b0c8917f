/*
 * Runs the general parts list generator over a small heating supply network and follows its output
 * through saving beside the drawing, reading back, merging into a project list, grouping by
 * manufacturer and CSV export. Netz draws pipes, a coupling and two radiators into a test network,
 * detects sections from the supply pipe's first connection with a heating supply navigator, sets
 * pipe lengths and the copper pipe, and insulates two sections. Product lookups go through
 * ProductData, whose repository answers from the in-memory Katalog. Further tests remove products,
 * change insulation kinds, cancel through the Progress event, switch off overmeasured lengths and
 * read lists from a zipped .dencalc package.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Partslist.Exportfilter;
using Talrovel.Common.Partslist.Exportfilter.Csv;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>
    /// The trade parts list (243) of a small heating network: section detection, the generator, the file beside the
    /// drawing, the project parts list of 006, its grouping and its CSV export.
    /// </summary>
    public class GeneratorTests : IDisposable
    {
        private readonly string _projekt;

        public GeneratorTests()
        {
            // A fresh folder for each instance; Dispose deletes it with everything the tests write
            // into it.
            _projekt = Path.Combine(Path.GetTempPath(), "partslist-gen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_projekt);
        }

        public void Dispose() => Directory.Delete(_projekt, true);

        private class Katalog : ITechnischeDatenProvider
        {
            private readonly IProdukt[] _produkte;

            public Katalog(params IProdukt[] produkte) => _produkte = produkte;

            /// <summary>
            /// Matches by manufacturer and article id and yields nothing for an unknown link;
            /// generator behaviour on such misses is tested in the second test.
            /// </summary>
            public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink) =>
                _produkte.Where(p => p.DatanormLink.HerstellerId == datanormLink.HerstellerId && p.DatanormLink.ArtikelId == datanormLink.ArtikelId);

            public IEnumerable<IProdukt> GetAlleProdukte() => _produkte;
        }

        private class ProductData : IUnfilteredProductData
        {
            /// <summary>
            /// Only technical data is backed by the catalogue; the other repositories are null.
            /// </summary>
            public ProductData(params IProdukt[] produkte) =>
                TechnischeDatenRepository = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new Katalog(produkte) });

            public ITechnischeDatenRepository TechnischeDatenRepository { get; }
            public IVdiRepository VdiRepository => null;
            public IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository => null;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        /// <summary>The design result of the network's sections (the trades' results of 167, 079, 209 add their flow paths).</summary>
        private sealed class Ergebnis : AuslegungsErgebnis
        {
            public Ergebnis(IEnumerable<Teilstrecke> teilstrecken) : base(teilstrecken) { }
            public override IEnumerable<IAusgelegterFließweg> Fließwege => Array.Empty<IAusgelegterFließweg>();
            public override IEnumerable<Teilstrecke> Teilstrecken => AlleTeilstrecken;
            /// <summary>
            /// Distinct lists a component named by several sections only once.
            /// </summary>
            public override IEnumerable<IRohrnetzBauteil> Bauteile => AlleTeilstrecken.SelectMany(ts => ts.Bauteile).Distinct();
        }

        private class StartFilter : AnschlussErmittlungsFilter
        {
            private readonly Anschluss _start;

            public StartFilter(NetworkNavigator navigator, Anschluss start) : base(navigator) => _start = start;

            protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
                => ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien, a => a == _start);

            protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
                => SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        private class Navigation : NetzwerkNavigationsParameter
        {
            public Navigation(NetworkNavigator navigator, Anschluss start)
                : base(new[] { new SubNetzwerkNavigationsParameter(new StartFilter(navigator, start), navigator) }) { }
        }

        /// <summary>
        /// Its 22 mm outer diameter reappears in the neutral insulation's description.
        /// </summary>
        private static readonly Rohr Kupferrohr = new Rohr
        {
            DatanormLink = new DatanormLink("acme", "CU22"), Produktname = "Kupferrohr 22x1", Nennweite = 20,
            Aussendurchmesser = Durchmesser.FromMilliMeter(22),
        };

        /// <summary>
        /// The generator uses the description as the piece's name, as the checks for K22 and ISO22
        /// show.
        /// </summary>
        private static Mock<T> Produkt<T>(string artikel, string beschreibung) where T : class, IProdukt
        {
            var produkt = new Mock<T>();
            produkt.Setup(p => p.DatanormLink).Returns(new DatanormLink("acme", artikel));
            produkt.Setup(p => p.Beschreibung).Returns(beschreibung);
            return produkt;
        }

        // a press coupling that takes 0.1 m of the pipe
        private static readonly IFormstückMit2Anschlüssen Kupplungsprodukt = Kupplung();

        private static IFormstückMit2Anschlüssen Kupplung()
        {
            var produkt = Produkt<IFormstückMit2Anschlüssen>("K22", "Pressmuffe 22");
            // Any pair of geometries gives 0.1 m, the length the coupling takes out of the pipe.
            produkt.Setup(p => p.TryGetAbstand(It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>())).Returns(Länge.FromMeter(0.1));
            return produkt.Object;
        }
        private static readonly IRohrDämmung Dämmschale = Produkt<IRohrDämmung>("ISO22", "Dämmschale 22/20").Object;

        /// <summary>
        /// Flat in z = 0, with the supply medium on both ends.
        /// </summary>
        private static PipeSegment Rohr(TestNetzwerk netz, double x1, double y1, double x2, double y2)
        {
            var rohr = new PipeSegment { Medium = Medium.HeizwasserVorlauf };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x2, y2, 0, Medium.HeizwasserVorlauf));
            return rohr;
        }

        /// <summary>
        /// Supply pipe 0-0.9 m, a coupling (0.1 m) with its product, pipe 1-2 m, then one branch to a radiator of a fixed article
        /// (3 m) and one to a radiator without article (2 m east, 1 m north). Every section gets the copper pipe; the
        /// supply is insulated by catalogue, the first branch by hand with a neutral insulation.
        /// </summary>
        private static Teilstrecke[] Netz(out HeizKörper mitArtikel, out HeizKörper ohneArtikel)
        {
            var netz = new TestNetzwerk();
            // The supply section runs 0–0.9 m of pipe, 0.1 m of coupling and 1–2 m of pipe, 2 m in
            // all; the two branches from x = 2 are 1 m each.
            var vorlauf = Rohr(netz, 0, 0, 0.9, 0);
            var kupplung = new Kupplung { Medium = Medium.HeizwasserVorlauf, BauteilSymbolId = "HZ_Kupplung" };
            kupplung.SetProdukt(Kupplungsprodukt);
            netz.AddObject(kupplung, new PointWithMedium(0.9, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(1, 0, 0, Medium.HeizwasserVorlauf));
            Rohr(netz, 1, 0, 2, 0);
            Rohr(netz, 2, 0, 3, 0);
            Rohr(netz, 2, 0, 2, 1);
            mitArtikel = Heizkörper(netz, 3, 0);
            // This radiator is listed under its fixed article; the other has only a symbol id and
            // becomes the neutral NA-HZ_Heizkoerper.
            mitArtikel.Merkmale.FestgelegterDatanormLink = new DatanormLink("acme", "HK22-600");
            ohneArtikel = Heizkörper(netz, 2, 1);
            ohneArtikel.BauteilSymbolId = "HZ_Heizkoerper";

            var visitor = new TeilstreckenVisitor<Teilstrecke>(
                new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            // Detection starts at the supply pipe's first connection at the origin.
            var teilstrecken = new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, new MessageCollection())
                .ErkenneTeilstrecken(netz, new Navigation(new HeizungsVorlaufNavigator(), vorlauf.Anschluss1)).ToArray();
            new TeilstreckenRohrLängenBerechnungsService(null).SetzeTeilstreckenRohrLängen(teilstrecken, false);
            // Lengths are set before the pipe is assigned; every section gets the same copper
            // pipe.
            foreach (var teilstrecke in teilstrecken)
                teilstrecke.Rohr = Kupferrohr;
            // The supply section is insulated by catalogue with the ISO22 shell; a missing
            // catalogue article is what the second test provokes.
            teilstrecken.Single(ts => ts.Einbauteile.Contains(vorlauf)).Dämmung = new Dämmung
            {
                DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.NachKatalog, AusgelegterArtikel = Dämmschale.DatanormLink,
            };
            // An out parameter cannot be used inside a lambda, so it is copied to a local first.
            var mitArtikelHk = mitArtikel;
            // A manual insulation of 9 mm and 0.04 W/(m·K) under a neutral article, which the
            // generator describes by its layer.
            teilstrecken.Single(ts => ts.Bauteile.Contains(mitArtikelHk)).Dämmung = new Dämmung
            {
                DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Manuell, DämmschichtDicke = Länge.FromMilliMeter(9),
                Wärmeleitfähigkeit = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.04), AusgelegterArtikel = new DatanormLink("neutral", "INS-009-022-040"),
            };
            return teilstrecken;
        }

        private static HeizKörper Heizkörper(TestNetzwerk netz, double x, double y)
        {
            var heizkörper = new HeizKörper();
            // The supply end is at (x, y) and the return end 1 m lower in y.
            netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y - 1, 0, Medium.HeizwasserRücklauf));
            return heizkörper;
        }

        /// <summary>
        /// übermessen switches whether fitting lengths count into pipe lengths; the default is
        /// true.
        /// </summary>
        private static GewerkStücklistenGenerator Generator(bool übermessen = true) =>
            new GewerkStücklistenGenerator(null, new ProductData(Kupplungsprodukt, Dämmschale, Kupferrohr), () => null, () => übermessen);

        [Fact]
        public void Heizungsnetz_ergibt_Stückliste_die_gruppiert_und_exportiert_wird()
        {
            var teilstrecken = Netz(out var mitArtikel, out _);
            string dwg = Path.Combine(_projekt, "plan.dwg");

            var stückliste = Generator().ErzeugeStückliste(new Ergebnis(teilstrecken), "Heizung", "plan.dwg");

            // pipes by section length
            var rohre = stückliste.Where(s => s.DatanormLink.ArtikelId == "CU22").ToArray();
            Assert.Equal(teilstrecken.Length, rohre.Length);
            // 2 m supply + 1 m + 1 m = 4 m.
            Assert.Equal(4.0, rohre.Sum(s => s.Menge), 6);
            Assert.All(rohre, s => Assert.Equal("Heizung", s.Gewerk));
            // the coupling by its product, the radiators by their fixed article or as neutral article of their symbol
            Assert.Equal("Pressmuffe 22", stückliste.Single(s => s.DatanormLink.ArtikelId == "K22").ArtikelBezeichnung);
            // The name of a fixed-article radiator is its TechnischeDaten.
            Assert.Equal(mitArtikel.TechnischeDaten, stückliste.Single(s => s.DatanormLink.ArtikelId == "HK22-600").ArtikelBezeichnung);
            Assert.Contains(stückliste, s => s.DatanormLink.Equals(new DatanormLink("neutral", "NA-HZ_Heizkoerper")));
            // insulation: the catalogue product, and the neutral one described by its layer
            Assert.Equal("Dämmschale 22/20", stückliste.Single(s => s.DatanormLink.ArtikelId == "ISO22").ArtikelBezeichnung);
            Assert.StartsWith("Rohrdämmung für Rohr-Ø 22 mm, Dämmschichtdicke 9 mm", stückliste.Single(s => s.DatanormLink.HerstellerId == "neutral" && s.DatanormLink.ArtikelId.StartsWith("INS")).ArtikelBezeichnung);
            // Sorting makes the order fixed: two insulated sections and one plain one.
            Assert.Equal(new[] { "Ja", "Ja", "Nein" }, rohre.Select(s => s.GetProperty("TS.Gedämmt")).OrderBy(g => g));
            // the coupling's piece lies on the supply section, with that section's pipe handles around it
            Assert.Equal(rohre.First().GetProperty("TS.Id"), stückliste.Single(s => s.DatanormLink.ArtikelId == "K22").GetProperty("TS.Id"));

            // the list beside the drawing, read by the material files getter, and the project list of 006
            var repository = new XmlStücklistenRepository();
            // The file name comes from the drawing path and the trade, so the material files
            // getter can find it next to plan.dwg.
            repository.Save(stückliste, repository.BerechneStücklistenDateiName(dwg, "Heizung"));
            var dateien = MaterialFilesGetter.GetDocumentStücklistenFiles(new[] { dwg }).ToArray();
            // The project list generator reads material data from the test's output folder and
            // writes Projektstückliste.partsXml into the project folder.
            var projektliste = new PartsListServicesFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "material"), null)
                .CreateProjektStücklistenGenerator(link => null)
                .CreateStückliste(dateien, _projekt, MaterialFilesGetter.ProjectStücklisteFilename);
            Assert.True(File.Exists(Path.Combine(_projekt, "Projektstückliste.partsXml")));
            // Merging keeps the 4 m of copper pipe.
            Assert.Equal(4.0, projektliste.Where(s => s.DatanormLink.ArtikelId == "CU22").Sum(s => s.Menge), 6);

            // The manufacturer id becomes the grouping key, and prices are zero.
            var zeilen = projektliste.Select(s => new GroupableStück(s, s.DatanormLink.HerstellerId, null, null, null, null, null, s.Menge, s.MengenEinheit, 0, 0, 0, null, null, null, null, null, null, null, null, null)).ToArray();
            var provider = GliederungsProviderFactory.Get(() => "unbekannt").OfType<HerstellerGruppierungsProvider>().Single();
            var gruppiert = provider.GruppiereStückliste(zeilen, id => null).ToArray();
            // Outline numbers are formed before export, on the grouped rows.
            provider.BildeGliederungsNummern(gruppiert);
            Assert.Equal(new[] { "acme", "neutral" }, gruppiert.Select(g => g.Ebene1).Distinct());
            // The name comes from the project list piece with the same link, and the long text
            // stays null.
            var filter = new CsvExportFilter(null, null, (DatanormLink link, out string langtext) => { langtext = null; return projektliste.First(s => s.DatanormLink.Equals(link)).ArtikelBezeichnung; });
            string csv = Path.Combine(_projekt, "plan" + filter.FileExtension);
            filter.Save(new GaebExportDaten(gruppiert), csv);
            var csvZeilen = File.ReadAllLines(csv);
            // One line per grouped row plus one header line.
            Assert.Equal(gruppiert.Length + 1, csvZeilen.Length);
            Assert.Contains("acme;Pressmuffe 22;K22;1;Stück", csvZeilen);
        }

        [Fact]
        public void Fehlende_Produkte_Dämmung_eines_Herstellers_und_Abbruch()
        {
            var teilstrecken = Netz(out _, out _);
            var ergebnis = new Ergebnis(teilstrecken);

            // a component whose product the catalogue lacks keeps its link and says so in its name
            var ohneKupplung = new GewerkStücklistenGenerator(null, new ProductData(Dämmschale, Kupferrohr), () => null, () => true)
                .ErzeugeStückliste(ergebnis, "Heizung", "plan.dwg");
            // The piece keeps its link and its name starts with the missing manufacturer and
            // article.
            Assert.StartsWith("Artikelnummer nicht gefunden: acme-K22", ohneKupplung.Single(s => s.DatanormLink.ArtikelId == "K22").ArtikelBezeichnung);

            // a manufacturer's insulation article that the catalogue lacks is refused (a neutral one falls back to its text)
            teilstrecken.Single(ts => ts.Dämmung?.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.NachKatalog).Dämmung.AusgelegterArtikel = new DatanormLink("acme", "ISO99");
            Assert.Throws<ProduktNotFoundException>(() => Generator().ErzeugeStückliste(ergebnis, "Heizung", "plan.dwg"));

            // not insulated, pre-insulated and still to be designed give no insulation piece
            foreach (var art in new[] { DämmstoffBerechnungsArt.Ungedämmt, DämmstoffBerechnungsArt.Vorgedämmt, DämmstoffBerechnungsArt.AuslegungDämmungBenötigt })
            {
                // Each kind is set on both insulated sections, which also overrides the ISO99
                // catalogue insulation, so no exception follows.
                foreach (var ts in teilstrecken.Where(ts => ts.Dämmung != null))
                    ts.Dämmung.DämmstoffBerechnungsArt = art;
                var stückliste = Generator().ErzeugeStückliste(ergebnis, "Heizung", "plan.dwg");
                Assert.DoesNotContain(stückliste, s => s.DatanormLink.ArtikelId.StartsWith("ISO") || s.DatanormLink.ArtikelId.StartsWith("INS"));
                // Pre-insulated and still-to-be-designed sections still count as insulated; only
                // Ungedämmt leaves no "Ja".
                Assert.Equal(art != DämmstoffBerechnungsArt.Ungedämmt, stückliste.Any(s => s.GetProperty("TS.Gedämmt") == "Ja"));
            }

            // cancelling in the progress stops the generation
            var generator = Generator();
            // Cancelling at progress value 1 makes the generator throw
            // InvalidUserOperationException.
            generator.Progress += (sender, e) => e.IsCanceled = e.ProgressValue == 1;
            Assert.Throws<InvalidUserOperationException>(() => generator.ErzeugeStückliste(ergebnis, "Heizung", "plan.dwg"));
        }

        [Fact]
        public void Ohne_übermessene_Längen_zählt_die_Rohrlänge_ohne_Formstücke()
        {
            var teilstrecken = Netz(out _, out _);

            var stückliste = Generator(übermessen: false).ErzeugeStückliste(new Ergebnis(teilstrecken), "Heizung", "plan.dwg");

            // The supply section's 2 m minus the coupling's 0.1 m gives 1.9 m; the branches are
            // only 1 m, so Max picks it.
            Assert.Equal(1.9, stückliste.Where(s => s.DatanormLink.ArtikelId == "CU22").Max(s => s.Menge), 6);
        }

        [Fact]
        public void Stücklisten_neben_dem_Dokument_und_im_dencalc_Paket_werden_gelesen()
        {
            var repository = new XmlStücklistenRepository();
            string plan1 = Path.Combine(_projekt, "plan1.dwg");
            string plan2 = Path.Combine(_projekt, "plan2.dwg");
            // plan1 has its list saved beside the drawing, while plan2 has only the package.
            repository.Save(new Stückliste(new[] { new Stück { DatanormLink = new DatanormLink("acme", "100"), Menge = 2, Gewerk = "Heizung" } }), repository.BerechneStücklistenDateiName(plan1, "Heizung"));
            // a packed document: one folder per subsystem; a list at the top of the package is no subsystem's
            string paket = Path.Combine(_projekt, "paket");
            Directory.CreateDirectory(Path.Combine(paket, "Trinkwasser"));
            repository.Save(new Stückliste(new[] { new Stück { DatanormLink = new DatanormLink("acme", "300"), Menge = 1, Gewerk = "Trinkwasser" } }), Path.Combine(paket, "Trinkwasser", "liste.partsXml"));
            repository.Save(new Stückliste(new[] { new Stück { DatanormLink = new DatanormLink("acme", "999"), Menge = 1, Gewerk = "Trinkwasser" } }), Path.Combine(paket, "oben.partsXml"));
            // The package is saved as plan2.dwg.dencalc.
            ZipFile.CreateFromDirectory(paket, plan2 + ".dencalc");

            var dateien = MaterialFilesGetter.GetDocumentStücklistenFiles(new[] { plan1, plan2 }).ToArray();

            // Each file is named as the drawing path plus the trade or subsystem folder plus
            // .partsXml; the list at the top of the package is not read.
            Assert.Equal(new[] { plan1 + ".Heizung.partsXml", plan2 + ".Trinkwasser.partsXml" }, dateien.Select(d => d.VirtualFileName));
            Assert.Equal(new[] { "100", "300" }, dateien.SelectMany(d => d.Stückliste).Select(s => s.DatanormLink.ArtikelId));
            // the project list knows both documents, so it is taken again while no list is newer
            var generator = new PartsListServicesFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "material"), null).CreateProjektStücklistenGenerator(link => null);
            var projektliste = generator.CreateStückliste(dateien, _projekt, MaterialFilesGetter.ProjectStücklisteFilename);
            Assert.Equal(new[] { "plan1.dwg", "plan2.dwg" }, projektliste.Select(s => s.DocumentDisplayName).OrderBy(n => n));
            string projektDatei = Path.Combine(_projekt, MaterialFilesGetter.ProjectStücklisteFilename + ".partsXml");
            // The project file is dated an hour ahead so it is newer than the document lists;
            // saving resets the date, so it is set again after the save.
            File.SetLastWriteTime(projektDatei, DateTime.Now.AddHours(1));
            projektliste.First().Menge = 5;
            repository.Save(projektliste, projektDatei);
            File.SetLastWriteTime(projektDatei, DateTime.Now.AddHours(1));
            // The changed quantity 5 comes back, so the saved project list is read rather than
            // generated anew.
            Assert.Contains(generator.CreateStückliste(MaterialFilesGetter.GetDocumentStücklistenFiles(new[] { plan1, plan2 }), _projekt, MaterialFilesGetter.ProjectStücklisteFilename), s => s.Menge == 5);
        }
    }
}
