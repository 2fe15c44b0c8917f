using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.CadApi.DwgDocumentProvider.Views;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Xunit;
using Point3d = Teigha.Geometry.Point3d;

namespace StudioCad.Tests
{
    /// <summary>
    /// The DWG document provider's plug-in (part 220) loaded as the studio loads its plug-ins, and the services it
    /// gives each drawing that opens on the built-in VectorDraw CAD version (part 069).
    /// </summary>
    public class DwgPluginTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "StudioCad.Tests.Dwg." + Guid.NewGuid().ToString("N"));
        private readonly IUnityContainer _container = ServiceLocator.UnityContainer;
        private readonly DocumentTypeProviderRegistry _registry = new DocumentTypeProviderRegistry();
        private readonly GlobalEventAggregator _events = new GlobalEventAggregator();
        private CadDocument _document;

        public DwgPluginTests()
        {
            Directory.CreateDirectory(_directory);
            if (System.Windows.Application.Current == null)
            {
                typeof(System.Windows.Application).GetProperty("Current").SetValue(null, new System.Windows.Application());
            }

            _container.RegisterInstance<Func<ITalrovelFileDialog>>(() => new TalrovelFileDialog());
            _container.RegisterType<ICommandInterpreter>(new InjectionFactory(c => null));
            _container.RegisterType<IPelneFenView, VectorDrawDocumentTests.CadView>();
            _container.RegisterInstance(_registry);
            _container.RegisterInstance<IGlobalEventAggregator>(_events);
        }

        public void Dispose()
        {
            _document?.Close();
            Directory.Delete(_directory, true);
        }

        private IPlugin LoadPlugin()
        {
            return Assert.Single(new PluginService(_container)
                .LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.CadApi.DwgDocumentProvider.plugin.dll"));
        }

        /// <summary>Opens a drawing on the VectorDraw CAD version and tells the plug-ins that it opens, as the engine does.</summary>
        private IUnityContainer OpenDrawing(out VectorDrawDocument document)
        {
            var fileName = Path.Combine(_directory, "Grundriss.dwg");
            File.WriteAllText(fileName, "Zeichnung");
            var engineDocument = new VectorDrawDocumentTests.Zeichnung(fileName);
            var application = (CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName);
            _document = application.EditDocument(engineDocument);
            _document.OnDocumentTypeProviderLoadedDocument();
            document = Assert.IsType<VectorDrawDocument>(_document);

            var documentContainer = _container.CreateChildContainer();
            engineDocument.UnityContainer = documentContainer;
            _events.Publish(new DocumentOpeningEvent(engineDocument, documentContainer, ".dwg"));
            return documentContainer;
        }

        [Fact]
        public void DasPluginRegistriertDenZeichnungsanbieterUndJedeZeichnungBekommtIhreDienste()
        {
            var plugin = LoadPlugin();

            Assert.Equal("DWG Document Provider", plugin.Name);
            var provider = Assert.IsType<DwgDocumentProvider>(Assert.Single(_registry.GetDocumentTypeProvidersForFile(@"C:\Projekt\Grundriss.dwg")));
            Assert.Contains(_container.Registrations, r => r.RegisteredType == typeof(UserControl)
                                                           && r.Name == typeof(CadConfiguration).FullName
                                                           && r.MappedToType == typeof(CadConfigurationControl));
            // No AutoCAD release stands in this machine's registry: no external CAD version is offered.
            Assert.DoesNotContain(CadVersionRegistry.Instance.InstalledVersions, version => version is ExternCadVersion);

            var documentContainer = OpenDrawing(out var document);

            var editor = Assert.IsType<VectorDrawCadEditor>(documentContainer.Resolve<ICadEditor>());
            Assert.Same(editor.Drawing, documentContainer.Resolve<IDrawing>());
            Assert.Contains(documentContainer.Registrations, r => r.RegisteredType == typeof(ICadImageHighlightService));
            // One display service per drawing, working on its editor.
            var anzeige = documentContainer.Resolve<ICadObjectAnzeigeService>();
            Assert.Same(anzeige, documentContainer.Resolve<ICadObjectAnzeigeService>());

            var linie = new CadLine(new Point3d(1, 2, 0), new Point3d(4, 6, 0)) { LayerID = "0" };
            document.Drawing.CadObjects.Add(linie);
            // Show(handles, colour = null, Large, select): called by reflection, as its colour parameter's type is WPF's,
            // which the stand-in PresentationCore this project compiles against does not match.
            typeof(ICadObjectAnzeigeService).GetMethods()
                .Single(m => m.Name == "Show" && m.GetParameters()[0].ParameterType == typeof(IEnumerable<CadHandle>))
                .Invoke(anzeige, new object[] { new[] { linie.Handle }, null, SelectionThickness.Large, true });

            // Without a colour of its own the line is shown in the pipe-section colour, selected and zoomed to.
            var markierung = Assert.Single(documentContainer.Resolve<ICadAccentuationService>().GetCurrentAccentuations());
            Assert.Equal((string)linie.Handle, markierung.Key);
            Assert.Equal(System.Drawing.Color.DodgerBlue.ToArgb(), markierung.Value.Value.ToArgb());
            Assert.Equal(new[] { linie.Handle }, editor.GetSelectedHandles());
            Assert.Equal(400, document.vdDocument.ActiveLayOut.ViewSize, 0);
            // The engine holds its plug-ins; the event aggregator holds their subscriptions weakly.
            GC.KeepAlive(plugin);
        }
    }
}
