using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bricscad.ApplicationServices;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.DrawingFunctions;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Dpni.Services;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Services.Perspectives;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>The perspectives of the Studio DPNI plug-in (147) switched through its controller and the studio's perspective
    /// controller (052), resolved by id from the container as the plug-in registers them, on a drawing of the BricsCAD stand-in.</summary>
    public class DpniPerspectiveTests : IDisposable
    {
        private sealed class Plan : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DpniPerspective" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void Dokumentieren_zeigt_die_Beschriftung_gezeigter_Layer_nach_seiner_Vorgabe_und_Zeichnen_stellt_den_Stand_wieder_her()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"DpniTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Dpni\" DisplayName=\"DPNI\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(_folder, true);
            // The program data that the installation sets: the folder beside the program (the tests run from shadow copies,
            // where the search for it beside the program finds none).
            typeof(ApplicationFolderPathes).GetField("_programData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramData"));
            // The program data beside the program, with the layer settings the plug-in ships.
            var programData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramData");

            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Perspektiven.dwg"), new Plan());
            foreach (var id in new[] { "DEND_TW", "DEND_TW_Beschriftung", "DEND_OBJ", "DEND_OBJ_Beschriftung", "DEND_Analyse" })
                drawing.Layers.CreateLayer(id);
            drawing.Layers.ActiveLayer = drawing.Layers["DEND_TW"];
            // While drawing, the user hid the objects and all labels.
            foreach (var id in new[] { "DEND_OBJ", "DEND_TW_Beschriftung", "DEND_OBJ_Beschriftung" })
                drawing.Layers[id].IsVisible = false;
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(drawing);
            cadDocument.Setup(d => d.FileName).Returns(@"C:\Projekt\Perspektiven.dwg");
            cadDocument.SetupProperty(d => d.IsReadOnly, false);
            cadDocument.Setup(d => d.GetSelectedHandles()).Returns(Array.Empty<string>());
            var accentuation = new Mock<ICadAccentuationService>();

            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ConfigDirectory == Path.Combine(programData, "Configuration") && f.UserConfigDirectory == _folder && f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterInstance(cadDocument.Object);
            container.RegisterInstance(accentuation.Object);
            var store = new Mock<IProjectDataStore>().Object;
            container.RegisterInstance(new DocumentContext(new Mock<ICalculationDocument>().Object, new StudioDrawingFunctions(new Mock<IDrawingFunctions>().Object, new Mock<ICommandInterpreter>().Object),
                new Dictionary<GewerkId, ILabelingFunctions>(), accentuation.Object, null, (readOnly, commandLine) => { },
                new StrangSymbolArrangementService(cadDocument.Object, store),
                new PipeDiameterSymbolArrangementService(cadDocument.Object, new PipeDiameterSymbolEinfügeService(), store),
                () => { }, container, cadDocument.Object));
            // As the plug-in registers its perspectives: each under its class name, the id the studio activates.
            container.RegisterTypesAssignableFrom<Perspective>(typeof(DpniPerspectiveController).Assembly);

            var studioController = (IPerspectiveController)Activator.CreateInstance(
                typeof(ToolViewVisibilityController).Assembly.GetType("Talrovel.Studio.UI.WPF.Services.Perspectives.PerspectiveController"),
                BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { new Mock<Talrovel.Studio.UI.WPF.Services.Docking.IDockingManager>().Object, new Mock<Talrovel.Common.WPF.ToolBars.Services.IToolBarService>().Object,
                               new GlobalEventAggregator(), new ToolViewVisibilityController(null), container.Resolve<IApplicationFolders>(),
                               new Mock<Talrovel.Common.UiServices.Messages.IMessageCollection>().Object, new Mock<Talrovel.Studio.Engine.Services.Application.IApplicationController>().Object }, null);
            var controller = new DpniPerspectiveController(studioController);

            bool Visible(string id) => drawing.Layers[id].IsVisible;

            controller.ActivatePerspective(PerspectiveType.Draw);
            Assert.Equal(PerspectiveType.Draw, controller.TryGetActiveDpniPerspectiveType());

            controller.ActivatePerspective(PerspectiveType.Document);
            Assert.Equal(PerspectiveType.Document, controller.TryGetActiveDpniPerspectiveType());
            // The labels of the shown layers show, those of the hidden objects stay hidden; the analysis legend is hidden.
            Assert.True(Visible("DEND_TW_Beschriftung"));
            Assert.False(Visible("DEND_OBJ_Beschriftung"));
            Assert.False(Visible("DEND_Analyse"));
            Assert.True(Visible("DEND_TW"));
            // The documenting view shows the drawing read-only.
            Assert.True(cadDocument.Object.IsReadOnly);

            // Back in the drawing view the layer state stored on leaving it is put back.
            controller.ActivatePerspective(PerspectiveType.Draw);
            Assert.False(Visible("DEND_TW_Beschriftung"));
            Assert.True(Visible("DEND_Analyse"));
            Assert.False(cadDocument.Object.IsReadOnly);
        }
    }
}
