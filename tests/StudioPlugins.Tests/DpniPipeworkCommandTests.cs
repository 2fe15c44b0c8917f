using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bricscad.ApplicationServices;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.DrawingFunctions;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Dpni.Services;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>The pipe-network optimisation command of the Studio DPNI plug-in (147) as the engine resolves it, on a pipe
    /// drawn on the BricsCAD stand-in: the document context holds 201's drawing functions in the plug-in's wrapper, as the
    /// document initialisation joins them.</summary>
    public class DpniPipeworkCommandTests : IDisposable
    {
        private sealed class Plan : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// A GUID folder per test instance, so repeated runs don't share the installation file;
        /// Dispose deletes it recursively.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DpniPipeworkCommand" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void Befehl_OptimisePipeNetwork_fuegt_ein_in_zwei_Stuecken_gezeichnetes_Rohr_zusammen()
        {
            // The document's rbz configuration reads the installation.
            Directory.CreateDirectory(_folder);
            // The file declares one installation with the id Dpni, and SetAsDefaultInstance then
            // makes this folder the installation the configuration reads.
            File.WriteAllText(Path.Combine(_folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"DpniTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Dpni\" DisplayName=\"DPNI\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(_folder, true);
            // The program data that the installation sets: the folder beside the program (the tests run from shadow copies,
            // where the search for it beside the program finds none).
            typeof(ApplicationFolderPathes).GetField("_programData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramData"));
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Optimieren.dwg"), new Plan());
            drawing.Layers.CreateLayer("DEND_TW");
            // Two pieces on the x axis, 0 to 3 and 3 to 10, meeting at (3, 0, 0); joined they make
            // one pipe of length 10, the value asserted at the end.
            foreach (var (x1, x2) in new[] { (0.0, 3.0), (3.0, 10.0) })
            {
                var line = new CadLine(new Point3d(x1, 0, 0), new Point3d(x2, 0, 0)) { LayerID = "DEND_TW" };
                // Saving the segment entity into the line is what makes the entity repository
                // return it as a RohrsegmentEntity in the check below.
                new RohrsegmentEntity { Drawing = drawing }.Save(line);
                // The line is added to the drawing only after Save, so it already carries its
                // entity data when it enters the drawing.
                drawing.CadObjects.Add(line, true);
            }
            var cadEditor = new Mock<ICadEditor>();
            cadEditor.Setup(e => e.Drawing).Returns(drawing);
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(drawing);

            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IProjectServices>().Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterType<ICommandResolver, CommandResolver>();
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            container.RegisterInstance(new Mock<IDocument>().Object);
            container.RegisterInstance(new Mock<IExceptionalProgressIndicator>().Object);
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            // The singleton registration above makes this the instance the container hands out for
            // ICommandInterpreter.
            var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            // Loading the plug-in assembly first lets the reflection registration on the next line
            // find its commands, among them OptimisePipeNetwork.
            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talrovel.Studio.Dpni.plugin.dll"));
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);

            // As DpniDwgDocumentInitializer joins them (the drawing was last edited in drinking water).
            var store = new Mock<IProjectDataStore>().Object;
            // Unlike the mocked functions in DpniDrawingCommandTests, the real DrawingFunctions
            // runs here, with an editor whose drawing is the one built above.
            var studioDrawingFunctions = new StudioDrawingFunctions(new DrawingFunctions { Editor = cadEditor.Object }, interpreter)
            {
                // Empty building data and a default CadConfiguration are enough for this drawing;
                // the trade is set to TW.
                BuildingData = new Talrovel.Core.EntityModel.Pipework.GebaeudeModel.BuildingData(),
                CadConfiguration = new CadConfiguration(),
                Gewerk = GewerkId.TW
            };
            // The context is registered in the container and no other reference to it is kept; the
            // two trailing callbacks do nothing.
            container.RegisterInstance(new DocumentContext(new Mock<ICalculationDocument>().Object, studioDrawingFunctions,
                new Dictionary<GewerkId, ILabelingFunctions>(), new Mock<ICadAccentuationService>().Object,
                new DpniPerspectiveController(new Mock<IPerspectiveController>().Object), (readOnly, commandLine) => { },
                new StrangSymbolArrangementService(cadDocument.Object, store),
                new PipeDiameterSymbolArrangementService(cadDocument.Object, new PipeDiameterSymbolEinfügeService(), store),
                () => { }, container, cadDocument.Object));

            // The command resolved by name must be a DrawingFunctionCommand for the checks that
            // follow.
            var command = Assert.IsAssignableFrom<DrawingFunctionCommand>(interpreter.ResolveCommand("OptimisePipeNetwork"));
            // GetUserInput runs the optimisation and returns true here.
            Assert.True(command.GetUserInput());

            // An empty MessageCollection means the drawing functions reported nothing about the
            // pipes.
            Assert.Empty(studioDrawingFunctions.MessageCollection);
            // Exactly one segment is left on DEND_TW, so the two pieces became one.
            var pipe = Assert.Single(drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW"));
            var segment = ((CadLine)pipe.GetCadObject()).LineSegment3d;
            // A length of 10 to six decimal places is 3 + 7, the two pieces' lengths added.
            Assert.Equal(10, segment.Length, 6);
        }
    }
}
