/*
 * Loads two studio plug-in assemblies from the test's output folder with the engine's
 * PluginService and checks what each contributes. For the printing plug-in these are its container
 * registrations and an options-editor factory that works through the registered view model
 * factory. For the symbol report plug-in this is its DITA template output. The template tests
 * build rows directly and read the text from TransformText, once as strings and once parsed as
 * XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using Talrovel.Printing.ListAndLabel.UI.Services;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.SymbolReport;
using Talrovel.Studio.SymbolReport.DitaTemplates;
using Xunit;

namespace StudioPlugins.Tests
{
    public class StudioPluginTests
    {
        [Fact]
        public void Druck_Plugin_registriert_beim_Laden_die_List_und_Label_Oberflaeche_und_die_Optionen_Fabrik()
        {
            // The engine loads the plug-in file from its program folder into its container.
            var container = new UnityContainer();
            var optionenEditor = new ReportOptionenEditorViewModel();
            // The factory given to the container returns the options editor for any string and a
            // plain object otherwise, so the two cases can be told apart.
            container.RegisterInstance<IViewModelFactory>(new ViewModelFactory(objekt => objekt is string ? optionenEditor : new object()));
            var pluginService = new PluginService(container);

            var plugin = Assert.Single(pluginService.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.Printing.plugin.dll"));

            Assert.Equal("Talrovel.Studio.Printing.StudioPrintingPlugin", plugin.GetType().FullName);
            // Checks the registered mapping, not a resolved instance, so the print UI is never
            // constructed.
            Assert.Contains(container.Registrations, r => r.RegisteredType == typeof(IPrintServiceUI) && r.MappedToType == typeof(ListAndLabelPrintServiceUi));
            var factory = container.Resolve<IReportOptionenEditorViewModelFactory>();
            // A string makes the registered factory return the options editor, and the plug-in's
            // factory passes that same instance on.
            Assert.Same(optionenEditor, factory.Create("Optionen"));
            // A resolved view model of another kind gives no editor.
            Assert.Null(factory.Create(42));
        }

        [Fact]
        public void Symbolreport_Plugin_wird_geladen_und_schreibt_die_Symboltabellen_als_DITA()
        {
            var pluginService = new PluginService(new UnityContainer());
            var plugin = Assert.Single(pluginService.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.SymbolReport.plugin.dll"));
            Assert.Equal("Talrovel.Studio.SymbolReport", plugin.Name);

            var row = new Row
            {
                SymbolName = "Heizkörper",
                RelativePathToPng = "./img/HK1.png",
                RelativePathToSvg_SchemaDin = "./",
                RelativePathToSvg_Schema = "./img/schema_hk1.png",
                RelativePathToSvg_Plan = "./"
            };
            var template = new ReportSymbolLibrary_Dita_Verbraucher(new[] { new Table("Wärme Verbraucher", new[] { row }) }, "Heizung", "Verbraucher", "verbraucher");

            var dita = template.TransformText();

            // The concept id ends with the template's last constructor argument, verbraucher.
            Assert.Contains("<concept id=\"concept_ntm_k1y_vs_verbraucher\"", dita);
            Assert.Contains("<title>Verbraucher</title>", dita);
            // The table id comes from the table title with ä written as ae and the space as an
            // underscore: Wärme Verbraucher gives Waerme_Verbraucher.
            Assert.Contains("id=\"table_Waerme_Verbraucher\"", dita);
            Assert.Contains("<p>Heizkörper</p>", dita);
            // Only the two views with a path get an image; "./" leaves the cell empty.
            Assert.Equal(2, dita.Split(new[] { "<image href=" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<image href=\"./img/schema_hk1.png\" width=\"1.5cm\" />", dita);
        }

        [Fact]
        public void Ein_Symbolname_mit_kaufmaennischem_Und_ergibt_ein_lesbares_DITA()
        {
            var row = new Row { SymbolName = "Heizkörper & Ventil", RelativePathToPng = "./", RelativePathToSvg_SchemaDin = "./", RelativePathToSvg_Schema = "./", RelativePathToSvg_Plan = "./" };
            var template = new ReportSymbolLibrary_Dita_Verbraucher(new[] { new Table("Verbraucher", new[] { row }) }, "Heizung", "Heizkörper & Zubehör", "verbraucher");

            // Parsing fails if either ampersand is left unescaped; DTD processing is ignored, so a
            // doctype does not stop the reader.
            var concept = XDocument.Load(XmlReader.Create(new StringReader(template.TransformText()), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }));

            Assert.Equal("Heizkörper & Zubehör", concept.Root.Element("title").Value);
            Assert.Contains(concept.Descendants("p"), p => p.Value == "Heizkörper & Ventil");
        }

        /// <summary>
        /// Passes each view model request on to the delegate it was built with.
        /// </summary>
        private class ViewModelFactory : IViewModelFactory
        {
            private readonly Func<object, object> _resolve;

            public ViewModelFactory(Func<object, object> resolve)
            {
                _resolve = resolve;
            }

            public object TryResolveViewModel(object objekt) => _resolve(objekt);
        }
    }
}
