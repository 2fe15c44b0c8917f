using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Ui;
using Talrovel.Studio.Heizlast.Ui.Perspectives;
using Talrovel.Studio.Heizlast.Ui.SymbolLibrary;
using Talrovel.Studio.Heizlast.Ui.ToolViews;
using Xunit;

namespace Heizlast.Tests
{
    /// <summary>
    /// 102's heat-load UI plug-in loaded from its file as the Studio loads it: what it registers and its symbol library.
    /// </summary>
    public class HeizlastUiPluginTests
    {
        [Fact]
        public async System.Threading.Tasks.Task TheUiPlugInRegistersItsPerspectivesToolViewAndTheSymbolLibraryOfTheHeatLoadDrawing()
        {
            var folder = HeizlastDocumentTests.StartEngineBehindLicenceCheck();
            var container = ServiceLocator.UnityContainer;
            try
            {
                // The shell's perspective controller.
                container.RegisterInstance(new Mock<IPerspectiveController>().Object);
                // The layer drawn on (the wrapper reads it from its start on; the layer model keeps it for the process).
                var layer = GewerkLayerManager.Instance.GetDefaultBauteilLayer(GewerkId.HZ);
                GewerkLayerManager.Instance.SelectedLayer = layer;

                var plugins = await new PluginService(container).LoadPluginsAsync(new[] { typeof(Plugin).Assembly.Location });
                var plugin = Assert.IsType<Plugin>(Assert.Single(plugins));
                Assert.Equal(new[] { ".dwg" }, plugin.SupportedFileExtensions);
                var perspectives = container.Registrations.Where(r => r.RegisteredType == typeof(Perspective)).Select(r => r.MappedToType).ToArray();
                Assert.Contains(typeof(HeizlastZeichnenPerspective), perspectives);
                Assert.Contains(typeof(DokumentierenPerspective), perspectives);
                Assert.Contains(container.Registrations, r => r.RegisteredType == typeof(HeizlastToolView));
                // The engine's command interpreter finds the roof command of the marked plug-in.
                Assert.Equal("CreateDachBauteilCommand", ServiceLocator.Resolve<ICommandInterpreter>().CommandRegistrations.Single(r => r.CommandString == "GripRoof").CommandType.Name);

                // One symbol library for all: the wrapper's, which follows the heat-load drawing perspective and the
                // selected layer.
                var wrapper = container.Resolve<SymbolLibraryWrapper>();
                var library = container.Resolve<BauteilLibraryViewModel>();
                Assert.Same(wrapper.SymbolLibraryViewModel, library);
                var events = container.Resolve<IGlobalEventAggregator>();
                // With no drawing open (no drawing information) the perspective still changes, with no graphic type.
                events.Publish(new PerspectiveChangedEvent(new HeizlastZeichnenPerspective(new Mock<ICadDocument>().Object), "Grundriss.dwg"));
                Assert.Null(library.GraphicType);
                Assert.Equal(layer.TalrovelID.ToString(), library.Layer);
                // The drawing's information, as an open floor plan registers it.
                container.RegisterInstance(Mock.Of<IDrawingInfo>(d => d.DrawingType == DrawingType.plan));
                events.Publish(new PerspectiveChangedEvent(new HeizlastZeichnenPerspective(new Mock<ICadDocument>().Object), "Grundriss.dwg"));
                Assert.Equal("plan", library.GraphicType);
                Assert.Equal(layer.TalrovelID.ToString(), library.Layer);

                // A drawing that opens gets its heat-load tool view model (past the heat-load trade's medium), whose trade
                // view model loads its step buttons' images through 177's ImageHelper (WPF: Dispatcher.Invoke(Action),
                // which Mono's WindowsBase lacks): that is where it stops here.
                var dokumentContainer = container.CreateChildContainer();
                var zeichnung = new Mock<IDwgDocument>();
                zeichnung.Setup(d => d.UnityContainer).Returns(dokumentContainer);
                dokumentContainer.RegisterInstance(Mock.Of<ICadDocument>(c => c.EngineDocument == zeichnung.Object));
                var fehler = Assert.Throws<ResolutionFailedException>(() => plugin.RegisterDocumentServices(zeichnung.Object, dokumentContainer, ".dwg"));
                Assert.Contains("HeizUndKühllastGewerkViewModel", fehler.Message);
                Assert.Contains("Dispatcher.Invoke", fehler.InnerException.InnerException.Message);
            }
            finally
            {
                ServiceLocator.SetUnityContainer(null);
                Directory.Delete(folder, true);
            }
        }
    }
}
