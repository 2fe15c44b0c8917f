/*
 * Defines a minimal document plug-in in this test assembly and loads the assembly itself through
 * the plug-in service. It then checks the document type registry: the plug-in's provider is the
 * one returned for .notiz files, the editor resolves to NotizAnsicht, and .txt gets no provider.
 * NotizPlugin ties NotizProvider and NotizAnsicht together through the generic DocumentPlugin
 * base, and the provider adds one import filter for the same extension.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Xunit;

namespace StudioShell.Tests
{
    public class DocumentPluginTests
    {
        [Fact]
        public async Task Dokument_Plugin_registriert_beim_Laden_seinen_Dokumenttyp_mit_seiner_Ansicht()
        {
            var registry = new DocumentTypeProviderRegistry();
            ServiceLocator.UnityContainer.RegisterInstance(registry);
            var pluginService = new PluginService(ServiceLocator.UnityContainer);

            // The studio loads its plug-in files this way; this test assembly is the plug-in file.
            var plugins = (await pluginService.LoadPluginsAsync(new[] { typeof(NotizPlugin).Assembly.Location })).ToArray();

            var plugin = Assert.IsType<NotizPlugin>(Assert.Single(plugins));
            var provider = Assert.Single(registry.GetDocumentTypeProvidersForFile(@"C:\Projekt\Besprechung.notiz"));
            // The registry holds the plug-in's own provider instance.
            Assert.Same(plugin.DocumentTypeProvider, provider);
            // The editor is resolved from the file name alone; no document is loaded.
            Assert.IsType<NotizAnsicht>(registry.ResolveEditor(@"C:\Projekt\Besprechung.notiz"));
            Assert.Empty(registry.GetDocumentTypeProvidersForFile(@"C:\Projekt\Besprechung.txt"));
        }
    }

    public class NotizPlugin : DocumentPlugin<NotizProvider, NotizAnsicht>
    {
        public NotizPlugin() : base("Notizen", "Notizen im Projekt")
        {
        }
    }

    public class NotizProvider : DocumentTypeProvider
    {
        public NotizProvider() : base("Notiz", "Notiz", ".notiz", typeof(DocumentBase))
        {
            // One import filter for the provider's own extension.
            ImportFilters.Add(new NotizImportFilter());
        }
    }

    public class NotizImportFilter : ImportFilter
    {
        public NotizImportFilter() : base(".notiz", "Notiz")
        {
        }

        /// <summary>
        /// Reads nothing; the test never loads a document.
        /// </summary>
        public override void LoadDocument(DocumentBase document, string fileName)
        {
        }
    }

    /// <summary>
    /// The editor view resolved for .notiz files; it keeps the document it is given.
    /// </summary>
    public class NotizAnsicht : IDocumentEditor
    {
        public IDocument Document { get; private set; }

        public void EditDocument(DocumentBase doc)
        {
            Document = doc;
        }
    }
}
