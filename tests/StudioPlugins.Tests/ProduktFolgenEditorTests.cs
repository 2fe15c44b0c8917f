/*
 * Exercises the product-sequence editor view model on a temporary folder of XML files. The
 * constructor writes a resource file, a group-info file with one group and three sequences in that
 * group. Editor() loads the folder through the XML repositories and puts them behind a mocked
 * product data in a Unity container. It then loads the editor plug-in and resolves the editor from
 * the plug-in's dialog. The editing tests change sequences through the view model and then build a
 * fresh editor from disk, so their assertions see only what was saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.ProductSeries.Repositories;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.ProduktFolgenEditor.ViewModels;
using Microsoft.Practices.Unity;
using Moq;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>
    /// The product-sequence editor (252) on a folder of .productseries files, loaded as the product data loads them.
    /// </summary>
    public class ProduktFolgenEditorTests
    {
        /// <summary>
        /// Records each article link that the mocked material repository is asked for, in call
        /// order; the CSV export test compares it.
        /// </summary>
        private readonly List<string> _gelesenImMaterialstamm = new List<string>();
        /// <summary>
        /// A new folder name per test instance; xUnit creates a new instance for every test, so
        /// tests never share files.
        /// </summary>
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "Produktfolgen" + Guid.NewGuid().ToString("N"));

        public ProduktFolgenEditorTests()
        {
            // The folder must exist before Write, which only writes files into it.
            Directory.CreateDirectory(_ordner);
            // A resource file with only its headers and no entries.
            Write("translations.resx", "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" +
                "<resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>" +
                "<resheader name=\"version\"><value>2.0</value></resheader>" +
                "<resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>" +
                "<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader></root>");
            // One group, Rohre, which each of the three sequences below names in its
            // ProduktfolgenInfos; the tests expect it as the single component in the tree.
            Write("productseriesinfos.grinfo", "<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfProdukfolgenGruppenInfo>" +
                "<ProdukfolgenGruppenInfo><ProduktfolgenGruppenId>Rohre</ProduktfolgenGruppenId><Order>1</Order><Displayname>Rohre</Displayname></ProdukfolgenGruppenInfo>" +
                "</ArrayOfProdukfolgenGruppenInfo>");
            // The order values 0, 1 and 2 give the tree order Kupfer, Stahl, Edelstahl that the
            // third test asserts first.
            Write("Kupfer.productseries", Produktfolge("cu", "Kupfer", null, 0, "CU15", "CU18", "CU22"));
            Write("Stahl.productseries", Produktfolge("st", "Stahl", null, 1, "ST15", "ST18"));
            // Only Edelstahl carries a derivate, CH-N; filtering on DE_N later hides it, while
            // Kupfer and Stahl, with none, stay.
            Write("Edelstahl.productseries", Produktfolge("es", "Edelstahl", "CH-N", 2, "ES15"));
        }

        private void Write(string name, string text) => File.WriteAllText(Path.Combine(_ordner, name), text);

        /// <summary>
        /// Builds one sequence's XML: the Derivate element is left out when derivate is null, and
        /// each article becomes an enabled item of manufacturer neutral, in the given order.
        /// </summary>
        private static string Produktfolge(string id, string name, string derivate, int order, params string[] articles) =>
            "<?xml version=\"1.0\" encoding=\"utf-16\"?><Produktfolge><Id>" + id + "</Id><Name>" + name + "</Name>" +
            (derivate == null ? "" : "<Derivate>" + derivate + "</Derivate>") +
            "<ProduktfolgenInfos><ProdukfolgenInfo><ProduktfolgenGruppenId>Rohre</ProduktfolgenGruppenId><Order>" + order +
            "</Order></ProdukfolgenInfo></ProduktfolgenInfos><Produkte>" +
            string.Concat(articles.Select(a => "<ProduktfolgeItem><DatanormLink><ArtikelId>" + a +
                "</ArtikelId><HerstellerId>neutral</HerstellerId></DatanormLink><IsEnabled>true</IsEnabled></ProduktfolgeItem>")) +
            "</Produkte></Produktfolge>";

        /// <summary>
        /// The editor of the plug-in's dialog, as the plug-in hands it the product data: the folder's groups behind the
        /// composite repository, for the registered drinking-water trade.
        /// </summary>
        private ProduktFolgenEditorViewModel Editor()
        {
            // The same group-info instance goes to the loader and to the mocked product data, so
            // the editor and the repositories share it.
            var infos = new XmlProduktfolgenGruppenInfoRepository(_ordner, new CultureInfo("de"));
            // The loaded repositories are cast to the trade repository interface that the
            // composite repository takes.
            var repositories = XmlProduktfolgenPersistenceService.Load(_ordner, infos, new CultureInfo("de")).ToArray<IGewerksProduktfolgenGruppenRepository>();
            var container = new UnityContainer();
            // Mock.Of with a property predicate builds a mock whose two properties return these
            // objects.
            container.RegisterInstance(Mock.Of<IUnfilteredProductData>(d =>
                d.GewerksProduktfolgenGruppenRepository == new CompositeProduktfolgenGruppenRepository(repositories) &&
                d.ProduktfolgenGruppenInfoRepository == infos));
            container.RegisterInstance(Mock.Of<IApplicationFolders>());
            var materialRepository = new Mock<IMaterialRepository>();
            // TryGetArticle returns Moq's default value; the callback only logs the link's text.
            materialRepository.Setup(r => r.TryGetArticle(It.IsAny<ArticleLink>())).Callback<ArticleLink>(l => _gelesenImMaterialstamm.Add(l.ToString()));
            container.RegisterInstance(materialRepository.Object);
            // Registers the trade TW before the plug-in loads; this runs for every editor built,
            // including the second one within a test.
            Gewerk.AddGewerk(new Gewerk("TW"));
            // Loads only the editor plug-in file from the test's output folder into this
            // container; null passes no list of switched-off plug-ins.
            new PluginService(container).LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.ProduktFolgenEditor.plugin.dll");

            // The editor comes from the resolved dialog and is initialized before its tree,
            // BauteilViewModels, is read.
            var editor = container.Resolve<ProduktFolgenEditorDialogViewModel>().ProduktFolgenEditorViewModel;
            editor.Initialize();
            return editor;
        }

        /// <summary>
        /// Throws unless there is exactly one component and exactly one active sequence of that
        /// name; the tests then act on the selected sequence through the editor.
        /// </summary>
        private static ProduktFolgeViewModel Select(ProduktFolgenEditorViewModel editor, string name)
        {
            var produktFolge = editor.BauteilViewModels.Single().AktiveProduktFolgeViewModels.Single(p => p.DisplayName == name);
            editor.SelectedItem = produktFolge;
            return produktFolge;
        }

        /// <summary>
        /// Lists the stored products as article ids with a trailing minus for a disabled one, so a
        /// disabled CU18 gives CU18-.
        /// </summary>
        private static string[] Gespeichert(ProduktFolgenEditorViewModel editor, string name) =>
            Select(editor, name).Produktfolge.Produkte.Select(p => p.DatanormLink.ArtikelId + (p.IsEnabled ? "" : "-")).ToArray();

        [Fact]
        public void Artikel_werden_eingefuegt_verschoben_deaktiviert_und_entfernt_und_die_Produktfolge_gespeichert()
        {
            var editor = Editor();
            var kupfer = Select(editor, "Kupfer");

            // As the editor control drops a search result before row 1 and then moves row 0 behind the last row.
            kupfer.ArtikelViewModels.Insert(1, editor.AddAndCreateArtikelViewModel(new DatanormLink("neutral", "CU28")));
            var cu15 = kupfer.ArtikelViewModels[0];
            editor.SelectedArtikelViewModels.Remove(cu15);
            editor.SelectedArtikelViewModels.Add(cu15);
            // Copies the rows' order into the sequence's product list before the save.
            kupfer.Produktfolge.Produkte.Clear();
            kupfer.Produktfolge.Produkte.AddRange(kupfer.ArtikelViewModels.Select(a => a.ProduktfolgeItem));
            editor.SaveProduktfolgenGruppe(editor.SelectedBauteilViewModel.AktiveProduktfolgenGruppe, false);
            // Deactivating and deleting follow the explicit save; the reloaded result shows both
            // are written without a further save call.
            kupfer.ArtikelViewModels.Single(a => a.Artikelnummer == "CU18").Aktiv = false;
            editor.DeleteArtikelViewModels(kupfer.ArtikelViewModels.Where(a => a.Artikelnummer == "CU22"));

            // Traced: CU15, CU18, CU22; CU28 inserted at 1 gives CU15, CU28, CU18, CU22; CU15
            // moved to the end gives CU28, CU18, CU22, CU15; CU18 disabled and CU22 deleted gives
            // CU28, CU18-, CU15.
            Assert.Equal(new[] { "CU28", "CU18-", "CU15" }, Gespeichert(Editor(), "Kupfer"));
        }

        [Fact]
        public void Kopierte_Artikel_werden_hinter_dem_selektierten_Artikel_eingefuegt_ohne_doppelte()
        {
            var editor = Editor();
            var kupfer = Select(editor, "Kupfer");
            // The editor asks this delegate for the selected rows, here Kupfer's first two, CU15
            // and CU18.
            editor.GetSelectedArticleViewModels = () => kupfer.ArtikelViewModels.Take(2);
            editor.Copy();

            var stahl = Select(editor, "Stahl");
            Assert.True(editor.CanPaste());
            editor.GetSelectedArticleViewModels = () => stahl.ArtikelViewModels.Take(1);
            // The second paste adds nothing, because both articles are already in Stahl.
            editor.Paste();
            editor.Paste();

            // Traced: ST15, ST18 with CU15 and CU18 inserted behind the selected ST15 gives ST15,
            // CU15, CU18, ST18.
            Assert.Equal(new[] { "ST15", "CU15", "CU18", "ST18" }, Gespeichert(Editor(), "Stahl"));
        }

        [Fact]
        public void Die_Derivate_blenden_Produktfolgen_aus_und_die_Reihenfolge_wird_gespeichert()
        {
            var editor = Editor();
            Assert.Equal(new[] { "Kupfer", "Stahl", "Edelstahl" }, editor.BauteilViewModels.Single().AktiveProduktFolgeViewModels.Select(p => p.DisplayName));

            // As the tree's drag completes: Stahl moved in front of Kupfer.
            var bauteil = editor.BauteilViewModels.Single();
            // Moving the view models alone does not change the model; the next two lines copy
            // their order into the group, which the save writes.
            bauteil.AktiveProduktFolgeViewModels.Move(1, 0);
            bauteil.AktiveProduktfolgenGruppe.Produktfolgen.Clear();
            bauteil.AktiveProduktfolgenGruppe.Produktfolgen.AddRange(bauteil.AktiveProduktFolgeViewModels.Select(p => p.Produktfolge));
            BauteilViewModel aufgeklappt = null;
            // The editor calls this delegate with the component to expand.
            editor.ExpandProduktfolgenGruppe = gruppe => aufgeklappt = gruppe;
            editor.SaveProduktfolgenGruppe(bauteil.AktiveProduktfolgenGruppe, true);
            // The rebuilt tree shows the saved group expanded again.
            Assert.Same(editor.BauteilViewModels.Single(), aufgeklappt);

            editor = Editor();
            // SelectedDerivates is set before Initialize, so the tree is built with the filter.
            editor.SelectedDerivates = new[] { Derivat.DE_N };
            editor.Initialize();
            // Edelstahl, with derivate CH-N, is hidden, and the saved order Stahl, Kupfer survives
            // the reload.
            Assert.Equal(new[] { "Stahl", "Kupfer" }, editor.BauteilViewModels.Single().AktiveProduktFolgeViewModels.Select(p => p.DisplayName));
            // A new article is stored for the selected derivates only.
            Select(editor, "Kupfer");
            // Derivat.DE_N is stored in the item as the text DE-N.
            Assert.Equal("DE-N", editor.AddAndCreateArtikelViewModel(new DatanormLink("neutral", "CU35")).ProduktfolgeItem.Derivate);
        }

        [Fact]
        public void Der_CSV_Export_liest_die_Artikel_der_gewaehlten_Produktfolge_aus_dem_Materialstamm_bis_zum_Dateidialog()
        {
            var editor = Editor();
            Select(editor, "Stahl");

            // The file dialog needs a display: headless, Mono's Windows Forms stops at its construction.
            Assert.ThrowsAny<Exception>(() => editor.ExportCsv());
            // Both Stahl articles are read in sequence order before the dialog throws, each logged
            // as manufacturer;article.
            Assert.Equal(new[] { "neutral;ST15", "neutral;ST18" }, _gelesenImMaterialstamm);
        }
    }
}
