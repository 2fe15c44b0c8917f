/*
 * Runs the project parts-list services on files in a temporary project folder and on lists held in
 * memory. The tests merge the documents' lists into a saved project list that is reused while no
 * document file is newer, apply the accessory rules of the material data, cumulate equal pieces of
 * different trades, round-trip a list through the XML repository, and write CSV and GAEB XML
 * exports. The constructor creates a folder for each test, which Dispose deletes. NeuesStück makes
 * pieces of one manufacturer id, counted in pieces.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Exportfilter;
using Talrovel.Common.Partslist.Exportfilter.Csv;
using Talrovel.Common.Partslist.Exportfilter.GaebXml;
using System.Xml.Linq;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using Xunit;

namespace Partslist.Tests
{
    public class PartslistTests : IDisposable
    {
        private readonly string _projekt;
        /// <summary>
        /// The generator reads its material data from this folder under the test assembly's base
        /// directory.
        /// </summary>
        private readonly string _material = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "material");

        public PartslistTests()
        {
            _projekt = Path.Combine(Path.GetTempPath(), "partslist-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_projekt);
        }

        public void Dispose() => Directory.Delete(_projekt, true);

        private static Stück NeuesStück(string artikel, double menge, string gewerk, params string[] handles) => new Stück
        {
            DatanormLink = new DatanormLink("acme", artikel),
            Menge = menge,
            MengenEinheit = Stück.MengenEinheitStück,
            Gewerk = gewerk,
            CadHandles = handles.ToList(),
        };

        /// <summary>
        /// Article lookup for the generator: only article 200 is known, so only that piece takes
        /// its designation from an article; every other link gives null.
        /// </summary>
        private static IArticle Artikel(ArticleLink link) =>
            link.ArticleNumber == "200" ? new Article(link) { ShortText1 = "Dichtung", ShortText2 = "DN 20" } : null;

        private IProjektStücklistenGenerator Generator() =>
            new PartsListServicesFactory(_material, null).CreateProjektStücklistenGenerator(Artikel);

        /// <summary>
        /// Saves the pieces under the file name the repository derives from drawing path and trade,
        /// here the drawing path plus ".Heizung.partsXml", and returns the drawing path for
        /// MaterialFilesGetter.
        /// </summary>
        private string SpeichereDokumentStückliste(string dokument, string gewerk, params Stück[] stücke)
        {
            var repository = new XmlStücklistenRepository();
            string dwg = Path.Combine(_projekt, dokument);
            string datei = repository.BerechneStücklistenDateiName(dwg, gewerk);
            repository.Save(new Stückliste(stücke), datei);
            return dwg;
        }

        [Fact]
        public void Projektstückliste_fasst_die_Stücklisten_der_Dokumente_zusammen_und_speichert_sie()
        {
            var stück = NeuesStück("100", 2, "Heizung", "A1");
            // A custom property that must survive merging and saving.
            stück.SetProperty("TS.Nr", "7");
            string plan1 = SpeichereDokumentStückliste("plan1.dwg", "Heizung", stück);
            string plan2 = SpeichereDokumentStückliste("plan2.dwg", "Trinkwasser", NeuesStück("300", 1, "Trinkwasser", "B1"));

            var dateien = MaterialFilesGetter.GetDocumentStücklistenFiles(new[] { plan1, plan2 });
            // Merges both documents' lists into the project folder under the project file name:
            // two pieces, one per document.
            var stückliste = Generator().CreateStückliste(dateien, _projekt, MaterialFilesGetter.ProjectStücklisteFilename);

            Assert.Equal(2, stückliste.Count);
            var geladen = StücklistenPersistor.Load(Path.Combine(_projekt, "Projektstückliste.partsXml"));
            var heizung = geladen.Single(s => s.Gewerk == "Heizung");
            Assert.Equal("7", heizung.GetProperty("TS.Nr"));
            // DocumentName holds the path relative to the project folder with a leading separator;
            // DocumentDisplayName is the bare file name.
            Assert.Equal(Path.DirectorySeparatorChar + "plan1.dwg", heizung.DocumentName);
            Assert.Equal("plan1.dwg", heizung.DocumentDisplayName);

            // Unveränderte Dokumente: die gespeicherte Projektstückliste wird wiederverwendet, ...
            string projektDatei = Path.Combine(_projekt, "Projektstückliste.partsXml");
            // The saved project list is changed to "8" and dated a minute ahead, so it is newer
            // than both document files.
            heizung.SetProperty("TS.Nr", "8");
            StücklistenPersistor.Save(geladen, projektDatei);
            File.SetLastWriteTime(projektDatei, DateTime.Now.AddMinutes(1));
            Assert.Equal("8", Erneut().Single(s => s.Gewerk == "Heizung").GetProperty("TS.Nr"));
            // ... ist ein Dokument neuer, wird sie neu erstellt.
            File.SetLastWriteTime(plan1 + ".Heizung.partsXml", DateTime.Now.AddMinutes(2));
            // The Heizung document file is dated two minutes ahead, newer than the project list,
            // so the list is rebuilt from the documents and shows "7" again.
            Assert.Equal("7", Erneut().Single(s => s.Gewerk == "Heizung").GetProperty("TS.Nr"));

            Stückliste Erneut() => Generator().CreateStückliste(MaterialFilesGetter.GetDocumentStücklistenFiles(new[] { plan1, plan2 }), _projekt, MaterialFilesGetter.ProjectStücklisteFilename);
        }

        [Fact]
        public void Zubehörregeln_ergänzen_und_ersetzen_Stücke()
        {
            var stückliste = new Stückliste(new[]
            {
                NeuesStück("100", 3, "Heizung", "A1"),
                NeuesStück("300", 4, "Heizung", "A2"),
                NeuesStück("500", 1, "Heizung", "A3"),
            });

            // Applies the accessory rules of the material data to the three pieces and returns the
            // resulting list.
            var ergebnis = Generator().ExecutePartListRules(stückliste);

            // relative Menge: eine Dichtung je Kugelhahn, Bezeichnung aus dem Artikel
            var dichtung = ergebnis.Single(s => s.DatanormLink.ArtikelId == "200");
            Assert.Equal(3, dichtung.Menge);
            Assert.Equal("Dichtung DN 20", dichtung.ArtikelBezeichnung);
            // The added seal takes the CAD handles and trade of the piece that caused it.
            Assert.Equal(new[] { "A1" }, dichtung.CadHandles);
            Assert.Equal("Heizung", dichtung.Gewerk);
            // absolute Menge, aufgerundet, ersetzt das ursprüngliche Stück
            Assert.Equal(2, ergebnis.Single(s => s.DatanormLink.ArtikelId == "310").Menge);
            Assert.DoesNotContain(ergebnis, s => s.DatanormLink.ArtikelId == "300");
            // abgeschaltete Regel
            Assert.DoesNotContain(ergebnis, s => s.DatanormLink.ArtikelId == "999");
            Assert.Contains(ergebnis, s => s.DatanormLink.ArtikelId == "500");
        }

        [Fact]
        public void Gleiche_Stücke_verschiedener_Gewerke_werden_kumuliert()
        {
            var stücklisten = new[]
            {
                new Stückliste(new[] { NeuesStück("500", 1, "Heizung", "H") }),
                new Stückliste(new[] { NeuesStück("500", 1, "Kälte", "H") }),
                new Stückliste(new[] { NeuesStück("500", 1, "Kälte", "H") }),
            };

            // Only the first two lists, of different trades: one row whose trade lists both,
            // joined by ";" in input order.
            var ergebnis = Generator().CreateStückliste(stücklisten.Take(2)).ToArray();
            Assert.Single(ergebnis);
            Assert.Equal("Heizung;Kälte", ergebnis[0].Gewerk);

            // gleiches Gewerk: nicht kumulierbar
            Assert.Equal(3, Generator().CreateStückliste(stücklisten).Count);
        }

        [Fact]
        public void Stücklisten_Datei_behält_Zuschlag_und_Eigenschaften()
        {
            var stück = NeuesStück("100", 1.5, "Heizung", "A1", "A2");
            stück.Zuschlag = Verhältnis.FromProzent(10);
            stück.SetProperty("medium", "Wasser");
            var ohneHersteller = new Stück { DatanormLink = new DatanormLink("", "123"), Menge = 1 };
            var repository = new XmlStücklistenRepository();

            // Round trip through an XML string, without a file.
            var geladen = repository.CreateStückliste(repository.GetXmlString(new Stückliste(new[] { stück, ohneHersteller }))).ToArray();

            // The surcharge is read back in percent.
            Assert.Equal(10, geladen[0].Zuschlag.Value.InProzent, 6);
            // The property "medium" set on the piece is read back through Medium.
            Assert.Equal("Wasser", geladen[0].Medium);
            Assert.Equal(new[] { "A1", "A2" }, geladen[0].CadHandles);
            Assert.Null(geladen[1].DatanormLink);
            // Loading a missing file throws a plain Exception.
            Assert.Throws<Exception>(() => repository.Load(Path.Combine(_projekt, "fehlt.partsXml")));
        }

        [Fact]
        public void Csv_Export_schreibt_eine_Zeile_je_Stück()
        {
            var stücke = new[] { NeuesStück("100", 2, "Heizung"), NeuesStück("200", 1, "Heizung") }
                .Select(s => (IGroupAble)new GroupableStück(s, "Acme", null, null, null, null, null, s.Menge, s.MengenEinheit, 0, 0, 0, null, null, null, null, null, null, null, null, null))
                .ToArray();
            // Text handler: for article 100 a short text holding ";" and a long text holding
            // quotes, for any other article a short text and no long text.
            TryGetKurzTexteHandler texte = (DatanormLink link, out string langtext) =>
            {
                langtext = link.ArtikelId == "100" ? "Kugelhahn mit \"Griff\"" : null;
                return link.ArtikelId == "100" ? "KH;DN20" : "Dichtung";
            };
            var filter = new CsvExportFilter(null, null, texte);
            string datei = Path.Combine(_projekt, "export" + filter.FileExtension);

            filter.Save(new GaebExportDaten(stücke), datei);

            var zeilen = File.ReadAllLines(datei);
            Assert.Equal("Hersteller;Bezeichnung;Artikelnummer;Anzahl;Einheit", zeilen[0]);
            // The manufacturer column shows the id from the link; text holding ";" or quotes is
            // quoted with inner quotes doubled, and short and long text are joined by a space.
            Assert.Equal("acme;\"KH;DN20 Kugelhahn mit \"\"Griff\"\"\";100;2;Stück", zeilen[1]);
            Assert.Equal("acme;Dichtung;200;1;Stück", zeilen[2]);
        }
    

        [Fact]
        public void Gaeb_Xml_Export_gliedert_nach_Ebenen_und_schreibt_Preise()
        {
            // Row builder: the total price is the unit price times the quantity, and the given
            // levels become the row's structure levels.
            IGroupAble Zeile(string artikel, double menge, decimal preis, params string[] ebenen)
            {
                var stück = NeuesStück(artikel, menge, "Heizung");
                stück.ArtikelBezeichnung = "Artikel " + artikel;
                stück.Einzelpreis = preis;
                return new GroupableStück(stück, "Acme", null, null, null, null, null, menge, stück.MengenEinheit, preis, preis * (decimal)menge, 0, null, null, null, null, null, null, null, null, null)
                {
                    GliederungsEbenen = ebenen.Select(e => new GliederungsEbene(e) { DisplayName = "Gruppe " + e }).ToArray(),
                };
            }
            // Three rows: two in group A and one in B, all under x at the second level.
            var daten = new GaebExportDaten(new[] { Zeile("100", 2, 10m, "A", "x"), Zeile("200", 1, 5m, "A", "x"), Zeile("300", 3, 1m, "B", "x") })
            {
                Projektbezeichnung = "Projekt 1",
                ZuExportierendeEbenen = new[] { "Hersteller" },
            };
            // The long text is built from the article id; the manufacturer name resolves only for
            // the known id.
            var filter = new GaebXmlExportFilterX82(link => "Langtext " + link.ArtikelId, null, id => id == "acme" ? "Acme GmbH" : null);
            string datei = Path.Combine(_projekt, "lv" + filter.FileExtension);

            filter.Save(daten, datei);

            var xml = XDocument.Load(datei);
            XNamespace ns = xml.Root.Name.Namespace;
            Assert.Equal("GAEB", xml.Root.Name.LocalName);
            Assert.Equal("82", xml.Root.Element(ns + "Award").Element(ns + "DP").Value);
            var gruppen = xml.Descendants(ns + "BoQCtgy").ToArray();
            // Two categories, 1 and 2 once leading zeros are trimmed, one for A and one for B.
            Assert.Equal(new[] { "1", "2" }, gruppen.Select(g => g.Attribute("RNoPart").Value.TrimStart('0')));
            var positionen = gruppen[0].Descendants(ns + "Item").ToArray();
            Assert.Equal(2, positionen.Length);
            // IT is the total price of the first item: 2 * 10 = 20.
            Assert.Equal("20", positionen[0].Element(ns + "IT").Value);
            // The item carries the manufacturer name resolved from the id.
            Assert.Equal("Acme GmbH", positionen[0].Descendants(ns + "Name1").Single().Value);
            Assert.Contains("Langtext 100", positionen[0].Element(ns + "Description").Value);
            Assert.Single(gruppen[1].Descendants(ns + "Item"));
        }
    }
}
