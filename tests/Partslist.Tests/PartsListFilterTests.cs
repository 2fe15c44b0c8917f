/*
 * Builds small heating-network parts lists and a print service's master report from them, then
 * checks how the parts-list filter view model filters, cumulates, rounds, prices and groups the
 * pieces. Heizungsstückliste lays out pipes and radiators in a test network, detects the sections
 * from one start connection, sets their lengths and pipe article, and hands them to the trade
 * parts-list generator. Materialauszug initializes the parts-list services for a temporary
 * program-data folder and asks the print service for the master report; its second model is the
 * parts list, and its options carry the filter. The later tests build the filter directly from
 * hand-made pieces and check its check-box groups, change notifications and rounding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Report.Ui;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>
    /// The parts-list filter of 153 as the print service of 026 joins it: the lists of two drawings of a small heating
    /// network, filtered by document, cumulated, priced, grouped by manufacturer and per section.
    /// </summary>
    public class PartsListFilterTests
    {
        /// <summary>
        /// Technical-data provider that answers every lookup, and the request for all products,
        /// with no products, so the repository built on it finds no technical data.
        /// </summary>
        private class Katalog : ITechnischeDatenProvider
        {
            public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink) => Enumerable.Empty<IProdukt>();
            public IEnumerable<IProdukt> GetAlleProdukte() => Enumerable.Empty<IProdukt>();
        }

        /// <summary>
        /// Product data for the generator: only the technical-data repository is set, backed by
        /// Katalog, while the VDI and product-series repositories return null.
        /// </summary>
        private class ProductData : IUnfilteredProductData
        {
            public ITechnischeDatenRepository TechnischeDatenRepository { get; } = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new Katalog() });
            public IVdiRepository VdiRepository => null;
            public IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository => null;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        /// <summary>
        /// Design result over the detected sections without any flow paths; its components are
        /// those of all sections, and Distinct lists a component shared by two sections once.
        /// </summary>
        private sealed class Ergebnis : AuslegungsErgebnis
        {
            public Ergebnis(IEnumerable<Teilstrecke> teilstrecken) : base(teilstrecken) { }
            public override IEnumerable<IAusgelegterFließweg> Fließwege => Array.Empty<IAusgelegterFließweg>();
            public override IEnumerable<Teilstrecke> Teilstrecken => AlleTeilstrecken;
            public override IEnumerable<IRohrnetzBauteil> Bauteile => AlleTeilstrecken.SelectMany(ts => ts.Bauteile).Distinct();
        }

        /// <summary>
        /// Connection filter that starts the navigation at the one given connection: of the start
        /// connections found for the navigator's visitable media, it keeps only the one equal to
        /// _start.
        /// </summary>
        private class StartFilter : AnschlussErmittlungsFilter
        {
            private readonly Anschluss _start;
            public StartFilter(NetworkNavigator navigator, Anschluss start) : base(navigator) => _start = start;
            protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
                => ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien, a => a == _start);
            protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
                => SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        /// <summary>
        /// Navigation parameters with a single sub-network, walked by the given navigator from the
        /// given connection through StartFilter.
        /// </summary>
        private class Navigation : NetzwerkNavigationsParameter
        {
            public Navigation(NetworkNavigator navigator, Anschluss start)
                : base(new[] { new SubNetzwerkNavigationsParameter(new StartFilter(navigator, start), navigator) }) { }
        }

        /// <summary>
        /// Supply pipe 0-2 m, then 1 m east to a radiator of a fixed article and 1 m north to one without: three
        /// sections of copper pipe, 4 m.
        /// </summary>
        private static Stückliste Heizungsstückliste(string dokument)
        {
            var netz = new TestNetzwerk();
            // Adds a supply-water pipe between two points at height zero and returns it.
            PipeSegment Rohr(double x1, double y1, double x2, double y2)
            {
                var rohr = new PipeSegment { Medium = Medium.HeizwasserVorlauf };
                netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x2, y2, 0, Medium.HeizwasserVorlauf));
                return rohr;
            }
            // Adds a radiator whose supply connection is at the given point and whose return
            // connection lies 1 m lower in y.
            HeizKörper Heizkörper(double x, double y)
            {
                var heizkörper = new HeizKörper { BauteilSymbolId = "HZ_Heizkoerper" };
                netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y - 1, 0, Medium.HeizwasserRücklauf));
                return heizkörper;
            }
            // The first pipe; its first connection at the origin is the start connection of the
            // section detection.
            var vorlauf = Rohr(0, 0, 2, 0);
            // Both branches begin at (2, 0), the end of the first pipe, which makes that point a
            // junction.
            Rohr(2, 0, 3, 0);
            Rohr(2, 0, 2, 1);
            Heizkörper(3, 0).Merkmale.FestgelegterDatanormLink = new DatanormLink("acme", "HK22-600");
            Heizkörper(2, 1);

            // The factory only forwards the values it receives to the Teilstrecke constructor.
            var visitor = new TeilstreckenVisitor<Teilstrecke>(new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            var navigation = new Navigation(new HeizungsVorlaufNavigator(), vorlauf.Anschluss1);
            // ToArray materializes the detection, so the length, numbering and pipe steps below
            // all work on the same section objects.
            var teilstrecken = new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, new MessageCollection()).ErkenneTeilstrecken(netz, navigation).ToArray();
            // Sets each section's pipe length from its geometry: 2, 1 and 1 m here, as the first
            // test asserts per section.
            new TeilstreckenRohrLängenBerechnungsService(null).SetzeTeilstreckenRohrLängen(teilstrecken, false);
            // Numbers the sections; the per-section list is split by these numbers, and the first
            // test expects three distinct ones.
            Talrovel.Core.Hydraulic.Model.TeilstreckenModell.UpdateTeilstreckenNummern(teilstrecken);
            // Every section gets the same copper pipe article, so its lengths add up in one row: 2
            // + 1 + 1 = 4 m.
            foreach (var teilstrecke in teilstrecken)
                teilstrecke.Rohr = new Rohr { DatanormLink = new DatanormLink("acme", "CU22"), Produktname = "Kupferrohr 22x1", Nennweite = 20, Aussendurchmesser = Durchmesser.FromMilliMeter(22) };

            // The resulting parts list is marked with the trade "Heizung" and the given document
            // name, which the filter's document boxes later list.
            return new GewerkStücklistenGenerator(null, new ProductData(), () => null, () => true).ErzeugeStückliste(new Ergebnis(teilstrecken), "Heizung", dokument);
        }

        /// <summary>
        /// Material repository with one article, the copper pipe, at a list price of 5;
        /// TryGetArticle finds it by an equal article link and returns null for any other link.
        /// </summary>
        private static IMaterialRepository Material()
        {
            var artikel = new[] { new Article(new ArticleLink("acme", "CU22")) { ShortText1 = "Kupferrohr", ShortText2 = "22x1", PriceHistory = new PriceHistory(new PricePoint(new DateTime(2020, 1, 1), 5m)) } };
            var material = new Mock<IMaterialRepository>();
            material.Setup(m => m.GetArticles()).Returns(artikel);
            material.Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns((ArticleLink l) => artikel.FirstOrDefault(a => a.ArticleLink.Equals(l)));
            return material.Object;
        }

        /// <summary>
        /// Manufacturer repository that knows a single manufacturer id; TryGetManufacturer returns
        /// null for every other id.
        /// </summary>
        private static IManufacturerRepository Hersteller()
        {
            var acme = new ManufacturerData { Name = "Acme GmbH" };
            var hersteller = new Mock<IManufacturerRepository>();
            hersteller.Setup(h => h.GetManufacturers()).Returns(new[] { acme });
            hersteller.Setup(h => h.TryGetManufacturer(It.IsAny<ManufacturerId>())).Returns((ManufacturerId id) => id.Value == "acme" ? acme : null);
            return hersteller.Object;
        }

        // the print service's master report (cover sheet, parts list) of the drawings, "plan.dwg" the active one, with 30 %
        // discount and 20 % markup on the list price; the program data in a folder of its own
        private static MasterReportModel Materialauszug(string programData, Stückliste[] stücklisten, GetProjectData deckblatt)
        {
            // Creates the Material/data folder under the program data before the services are
            // initialized with that folder.
            Directory.CreateDirectory(Path.Combine(programData, "Material", "data"));
            // The services manager is a shared instance, so each test re-initializes it with its
            // own folder.
            PartsListServicesManager.Instance.Init(programData);
            // manufacturers without data (a known one would load its logo, a WPF image Mono lacks): named by their id
            var service = new MaterialPrintService(null, Material(), Mock.Of<IManufacturerRepository>(h => h.GetManufacturers() == new ManufacturerData[0]));
            // The print service's result is cast to MasterReportModel; the tests read model 0 as
            // the cover sheet and model 1 as the parts list.
            return (MasterReportModel)service.CreateReportModel(programData, programData, "plan.dwg", null, new Stückliste(), new string[0], stücklisten,
                s => null, deckblatt, () => new MaterialOptions(0, 20, 30, 0), "EUR");
        }

        [Fact]
        public void Materialauszug_zweier_Zeichnungen_nach_Dokumentfilter_kumuliert_bepreist_und_gruppiert()
        {
            // A fresh folder under the temp path for each run, so runs do not share program data;
            // the test deletes it at its end.
            var programData = Path.Combine(Path.GetTempPath(), "partslist-filter-" + Guid.NewGuid().ToString("N"));
            // Two drawings with the same network; at first the document filter has only the active
            // drawing "plan.dwg" checked.
            var master = Materialauszug(programData, new[] { Heizungsstückliste("plan.dwg"), Heizungsstückliste("keller.dwg") }, () => new ProjektDeckblatt());
            var report = (PartsListReportModel)master.ReportModels[1];
            var filter = (PartsListFilterViewModel)((PartsListReportOptions)master.Optionen).PartslistFilter;

            // (the report's Refresh builds its rows through the editable list, whose weak change events Mono's
            // WindowsBase lacks; the filter's lists that it reads are checked here)
            // the active drawing only: its 4 m of pipe cumulated in one row
            Assert.Equal(4.0, filter.ErzeugeGefilterteUndKumulierteStückliste().Single(k => k.Stück.DatanormLink.ArtikelId == "CU22").Stück.Menge, 6);
            // Document names in the mass basis are given without their extension.
            Assert.Equal(new[] { "plan" }, report.BasisDerMassen.BerechneteDokumente);
            Assert.Equal(new[] { "Heizung" }, report.BasisDerMassen.Gewerke);
            // Sorted before comparing, so the order the report lists the manufacturers in does not
            // matter.
            Assert.Equal(new[] { "acme", "neutral" }, report.BasisDerMassen.Hersteller.OrderBy(h => h));
            // per section: three sections of the drawing, each with its pipe (2, 1 and 1 m), priced 5 * 0.7 * 1.2 = 4.20 per metre
            var teilstrecken = filter.ErzeugeGefilterteUndNachTeilstreckenKumulierteStückliste(false, Material()).ToArray();
            Assert.Equal(new[] { "plan.dwg" }, teilstrecken.Select(t => t.DocumentDisplayName).Distinct());
            Assert.Equal(3, teilstrecken.Select(t => t.TeilstreckenNo).Distinct().Count());
            // Sorted by quantity, so the 2 m pipe of the first section is the last element, at
            // index 2.
            var rohre = teilstrecken.SelectMany(t => t.Bauteile).Where(b => b.Artikelnummer == "CU22").OrderBy(b => b.Menge).ToArray();
            Assert.Equal(new[] { 1.0, 1.0, 2.0 }, rohre.Select(b => b.Menge));
            Assert.Equal(4.2m, rohre[2].MaterialKosten);
            // Total of the 2 m row: 2 * 4.20 = 8.40.
            Assert.Equal(8.4m, rohre[2].GesamtMaterialKosten);
            Assert.Equal("acme", rohre[2].Hersteller);
            // The report's grouping provider groups by manufacturer; the lookup passed here
            // returns no manufacturer data for any id, so the first level holds the ids
            // themselves.
            var gruppiert = report.SelectedGruppierungsProvider.GruppiereStückliste(teilstrecken.SelectMany(t => t.Bauteile), id => null).ToArray();
            Assert.Equal(new[] { "acme", "neutral" }, gruppiert.Select(s => s.Ebene1).Distinct());

            // checking the other drawing renames the cover sheet and doubles the quantities
            var geändert = new List<string>();
            // Records every property the report reports as changed, to check that the filter
            // change reaches the report.
            report.PropertyChanged += (s, e) => geändert.Add(e.PropertyName);
            var keller = filter.GroupCheckBoxViewModels.Single(g => g.FilterGroup == FilterGroup.Dokument).CheckBoxViewModels.Single(c => c.Name == "keller.dwg");
            // Checking the box alone updates the filter and the report; no explicit refresh is
            // called.
            keller.IsChecked = true;

            // The report passes the filter's change on under a property name prefixed with
            // "FilterViewModel.".
            Assert.Contains("FilterViewModel.GroupCheckBoxViewModels", geändert);
            // The cover sheet's document name holds one line per checked drawing, without
            // extension, the active drawing first.
            Assert.Equal(new[] { "plan", "keller" }, master.ReportModels[0].DokumentName.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            // Both drawings now count, 4 m each: 8 m in one row.
            Assert.Equal(8.0, filter.ErzeugeGefilterteUndKumulierteStückliste().Single(k => k.Stück.DatanormLink.ArtikelId == "CU22").Stück.Menge, 6);
            // The per-section list now holds sections of both drawings, those of "keller.dwg"
            // first.
            Assert.Equal(new[] { "keller.dwg", "plan.dwg" }, filter.ErzeugeGefilterteUndNachTeilstreckenKumulierteStückliste(false, Material()).Select(t => t.DocumentDisplayName).Distinct());
            Directory.Delete(programData, true);
        }

        /// <summary>
        /// The parts list to PDF as the program prints it: the print service's master report (cover sheet, parts list)
        /// through the PDF print service, with the layouts shipped in the program folder (the test's output folder, the
        /// current folder of the run).
        /// </summary>
        [Fact]
        public void Materialauszug_geht_mit_Deckblatt_und_den_mitgelieferten_Layouts_ins_PDF()
        {
            var programData = Path.Combine(Path.GetTempPath(), "partslist-pdf-" + Guid.NewGuid().ToString("N"));
            // The cover-sheet provider gives a project name that the PDF text must contain.
            var master = Materialauszug(programData, new[] { Heizungsstückliste("plan.dwg") }, () => new ProjektDeckblatt { ProjektBezeichnung = "Schule Nord" });
            var ziel = Path.Combine(programData, "Materialauszug.pdf");

            new PrintToPdfService().ExportReport(master, ziel);

            // The exported file is read as text, and its lines are searched for the report
            // layouts, the cover-sheet variable, the report title and the currency.
            var text = File.ReadAllText(ziel);
            // One "[Report]" line for each model in the master's order, cover sheet first, each
            // naming its layout file.
            Assert.Equal(new[] { "[Report] DeckblattReportModel.lst", "[Report] PartsListReportModel.lst" }, text.Split('\n').Where(l => l.StartsWith("[Report]")).Select(l => l.Trim()));
            Assert.Contains("ProjektDeckblatt.ProjektBezeichnung=Schule Nord", text);
            Assert.Contains("ReportBezeichnung = Materialauszug", text);
            Assert.Contains("CurrencySymbol=EUR", text);
            Directory.Delete(programData, true);
        }

        /// <summary>
        /// A piece of the project list: all of them lie in "plan.dwg" and share one manufacturer
        /// id, differing in article, quantity, trade, phase id and CAD handles.
        /// </summary>
        private static Stück Stück(string artikel, double menge, string gewerk, string bauabschnitt, params string[] handles) =>
            new Stück { DatanormLink = new DatanormLink("acme", artikel), ArtikelBezeichnung = artikel, Menge = menge, Gewerk = gewerk, BauabschnittId = bauabschnitt, DocumentName = "plan.dwg", CadHandles = handles.ToList() };

        [Fact]
        public void Filter_Ohne_und_Nicht_eindeutig_CAD_Auswahl_Aufrunden_und_manuelle_Stücke()
        {
            // The two R1 pieces differ in phase, one has none; V1 belongs to two trades joined by
            // ";".
            var projekt = new Stückliste(new[]
            {
                Stück("R1", 1.15, "Heizung", "BA1", "h1"),
                Stück("R1", 1.0, "Heizung", null, "h2"),
                Stück("V1", 2, "Heizung;Trinkwasser", "BA1", "h3"),
            });
            // The manual list holds one piece of a manufacturer id the repository does not know,
            // with no trade, phase or document set.
            var manuell = new Stückliste(new[] { new Stück { DatanormLink = new DatanormLink("bolt", "M1"), ArtikelBezeichnung = "M1", Menge = 3 } });
            var filter = new PartsListFilterViewModel(Hersteller(), null, new MaterialOptions(0, 0, 0, 0));
            filter.Initialize(projekt, manuell, "");
            // Counts the filter's change notifications from here on.
            var änderungen = 0;
            filter.PropertyChanged += (s, e) => änderungen++;
            CheckBoxViewModel Box(FilterGroup gruppe, string name) => filter.GroupCheckBoxViewModels.Single(g => g.FilterGroup == gruppe).CheckBoxViewModels.Single(c => c.Name == name);

            // Document boxes: the project's drawing, then one box for the manual pieces.
            Assert.Equal(new[] { "plan.dwg", "Manuell" }, filter.GroupCheckBoxViewModels.Single(g => g.FilterGroup == FilterGroup.Dokument).CheckBoxViewModels.Select(c => c.Name));
            // Trade boxes: one per single trade, "Nicht Eindeutig" for V1 with its two trades, and
            // "Ohne", although every project piece has a trade.
            Assert.Equal(new[] { "Heizung", "Nicht Eindeutig", "Ohne" }, filter.GroupCheckBoxViewModels.Single(g => g.FilterGroup == FilterGroup.Gewerk).CheckBoxViewModels.Select(c => c.Name));
            Assert.Equal(new[] { "BA1", "Ohne" }, filter.GroupCheckBoxViewModels.Single(g => g.FilterGroup == FilterGroup.Bauabschnitt).CheckBoxViewModels.Select(c => c.Name));
            // The manufacturer box shows the name the repository gives for the known id and the
            // bare id for the unknown one.
            Assert.Equal(new[] { "Acme GmbH", "bolt" }, filter.GroupCheckBoxViewModels.Single(g => g.FilterGroup == FilterGroup.Hersteller).CheckBoxViewModels.Select(c => c.Name));

            // cumulated per article; rounding up counts a tenth and more as a whole piece
            Assert.Equal(2.15, filter.ErzeugeGefilterteUndKumulierteStückliste().Single(k => k.Stück.DatanormLink.ArtikelId == "R1").Stück.Menge, 6);
            filter.ShowRoundedValues = true;
            // 2.15 has a fraction of 0.15, a tenth or more, so it rounds up to 3.
            Assert.Equal(3.0, filter.ErzeugeGefilterteUndKumulierteStückliste().Single(k => k.Stück.DatanormLink.ArtikelId == "R1").Stück.Menge, 6);

            // a piece of several trades is listed as not unique; a piece without phase as "Ohne"
            Box(FilterGroup.Gewerk, "Nicht Eindeutig").IsChecked = false;
            Box(FilterGroup.Bauabschnitt, "Ohne").IsChecked = false;
            // Left over is the R1 piece of phase BA1 alone: 1.15 with rounding still on gives 2.
            var stücke = filter.ErzeugeGefilterteUndKumulierteStückliste().ToArray();
            Assert.Equal(new[] { "R1" }, stücke.Select(k => k.Stück.DatanormLink.ArtikelId));
            Assert.Equal(2.0, stücke.Single().Stück.Menge, 6);
            // Three notifications: the rounding switch and the two unchecked boxes.
            Assert.Equal(3, änderungen);

            // the CAD selection narrows the project list, not the manual one; the manual pieces stay hidden by
            // "Ohne" of the phases, unless the groups asked for leave that group out
            Box(FilterGroup.Bauabschnitt, "Ohne").IsChecked = true;
            // Only the piece with handle h2 remains, 1.0 of R1 without phase, now allowed again;
            // rounding leaves 1.0 at 1.
            filter.SelectedCadHandles = new[] { "h2" };
            Assert.Equal(1.0, filter.ErzeugeGefilterteUndKumulierteStückliste().Single().Stück.Menge, 6);
            // The manual piece is not narrowed by the CAD selection and is shown while the phase
            // box "Ohne" is checked.
            Assert.Single(filter.ErzeugeGefilterteManuelleStückliste(manuell));
            Box(FilterGroup.Bauabschnitt, "Ohne").IsChecked = false;
            Assert.Empty(filter.ErzeugeGefilterteManuelleStückliste(manuell));
            // Passing only the document and trade groups applies just those, so the unchecked
            // phase box no longer hides the manual piece.
            var ohneBauabschnitt = filter.ErzeugeGefilterteManuelleStückliste(manuell, FilterGroup.Dokument, FilterGroup.Gewerk).Single();
            // a copy: the editable list zeroes the quantity of the pieces it takes over
            Assert.NotSame(manuell.Single(), ohneBauabschnitt.Stück);
            // The copy keeps the quantity of 3.
            Assert.Equal(3.0, ohneBauabschnitt.Stück.Menge);
        }

        [Fact]
        public void Aufrunden_zählt_ein_Zehntel_auch_nach_dem_Summieren()
        {
            // 0.7 m + 1.4 m add up to 2.0999999999999996 in floating point: still 2.1 m, so rounding up gives 3
            var projekt = new Stückliste(new[] { Stück("R1", 0.7, "Heizung", "BA1", "h1"), Stück("R1", 1.4, "Heizung", "BA1", "h2") });
            var filter = new PartsListFilterViewModel(Hersteller(), null, new MaterialOptions(0, 0, 0, 0));
            filter.Initialize(projekt, new Stückliste(new Stück[0]), "");
            filter.ShowRoundedValues = true;

            Assert.Equal(3.0, filter.ErzeugeGefilterteUndKumulierteStückliste().Single().Stück.Menge, 6);
        }
    }
}
