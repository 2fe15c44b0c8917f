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
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Contracts;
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
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>A drawing command of the Studio DPNI plug-in (147) as the engine resolves it: the document context is built as
    /// the document initialisation builds it, with the drawing functions wrapped in the engine's command calls.</summary>
    public class DpniDrawingCommandTests : IDisposable
    {
        private sealed class Plan : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private readonly Mock<IDrawingFunctions> _drawingFunctions = new Mock<IDrawingFunctions>();
        private readonly Mock<ILabelingFunctions> _heizung = new Mock<ILabelingFunctions>();
        private readonly Mock<ILabelingFunctions> _trinkwasser = new Mock<ILabelingFunctions>();
        private readonly CommandInterpreter _interpreter;
        private readonly DocumentContext _documentContext;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DpniDrawingCommand" + Guid.NewGuid().ToString("N"));

        public DpniDrawingCommandTests()
        {
            // The document's rbz configuration reads the installation.
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"DpniTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Dpni\" DisplayName=\"DPNI\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(_folder, true);
            // The program data that the installation sets: the folder beside the program (the tests run from shadow copies,
            // where the search for it beside the program finds none).
            typeof(ApplicationFolderPathes).GetField("_programData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramData"));
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Plan.dwg"), new Plan());
            var cadEditor = new Mock<ICadEditor>();
            cadEditor.Setup(e => e.Drawing).Returns(drawing);
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(drawing);
            var accentuation = new Mock<ICadAccentuationService>();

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
            _interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            // The plug-in file is in the process (its plug-in class is built once a process, in DpniPluginTests).
            Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talrovel.Studio.Dpni.plugin.dll"));
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_interpreter, null);

            // As the document initialisation joins them: the plug-in's wrapper around the pipework drawing functions (mocked
            // here, to see which one a command calls; DpniPipeworkCommandTests runs 201's) and one labelling set per trade.
            _drawingFunctions.Setup(f => f.Editor).Returns(cadEditor.Object);
            var studioDrawingFunctions = new StudioDrawingFunctions(_drawingFunctions.Object, _interpreter);
            var store = new Mock<IProjectDataStore>().Object;
            _documentContext = new DocumentContext(new Mock<ICalculationDocument>().Object, studioDrawingFunctions,
                new Dictionary<GewerkId, ILabelingFunctions> { { GewerkId.HZ, _heizung.Object }, { GewerkId.TW, _trinkwasser.Object } },
                accentuation.Object, new DpniPerspectiveController(new Mock<IPerspectiveController>().Object), (readOnly, commandLine) => { },
                new StrangSymbolArrangementService(cadDocument.Object, store),
                new PipeDiameterSymbolArrangementService(cadDocument.Object, new PipeDiameterSymbolEinfügeService(), store),
                () => { }, container, cadDocument.Object);
            container.RegisterInstance(_documentContext);
        }

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void Befehl_ClearMarkers_des_geladenen_Plugins_ruft_die_Zeichenfunktion_des_Dokuments_auf()
        {
            _drawingFunctions.Setup(f => f.ClearMarkers()).Returns(DrawingFunctionReturnValue.Success);
            var command = Assert.IsAssignableFrom<DrawingFunctionCommand>(_interpreter.ResolveCommand("ClearMarkers"));
            // The engine first asks the command for its input; a drawing command does its work there.
            Assert.True(command.GetUserInput());

            // The command runs the wrapped pipework function once (not the wrapper, which would start the command again).
            Assert.Equal(DrawingFunctionReturnValue.Success, command.ReturnValue);
            _drawingFunctions.Verify(f => f.ClearMarkers(), Times.Once);
        }

        [Fact]
        public void Kontextmenue_eines_Rohrnetzobjekts_bietet_SmartPipe_und_verschiebt_mit_SmartMove_das_angeklickte_Objekt()
        {
            var entity = new Talrovel.Core.EntityModel.Pipework.Entities.RohrnetzEntity { Handle = "2F" };

            var menu = new Talrovel.Studio.Dpni.ContextMenues.RohrnetzEntityContextMenu().GetContextMenu(entity);

            Assert.IsType<StudioSmartPipeCommand>(menu[0]);
            // The move runs on the clicked object, whose handle the menu put into the command text.
            _drawingFunctions.Setup(f => f.SmartMove(It.IsAny<string[]>())).Returns(DrawingFunctionReturnValue.Success);
            Assert.True(Assert.IsType<SmartMoveCommand>(menu[1]).GetUserInput());
            _drawingFunctions.Verify(f => f.SmartMove(new[] { "2F" }), Times.Once);
        }

        [Fact]
        public void Beschriftungsbefehl_beschriftet_im_Gewerk_das_bei_seinem_Aufruf_gewaehlt_ist()
        {
            _trinkwasser.Setup(f => f.ResetLabels()).Returns(DrawingFunctionReturnValue.Cancel);
            var command = Assert.IsAssignableFrom<LabelingFunctionCommand>(_interpreter.ResolveCommand("ResetLabelling"));

            _documentContext.SelectedGewerk = GewerkId.HZ;
            _documentContext.SelectedGewerk = GewerkId.TW;
            // A cancelled labelling is no input.
            Assert.False(command.GetUserInput());

            _trinkwasser.Verify(f => f.ResetLabels(), Times.Once);
            _heizung.Verify(f => f.ResetLabels(), Times.Never);
        }

        [Fact]
        public void Beschriftung_eines_angegebenen_Objekts_beschriftet_dieses_Objekt()
        {
            _heizung.Setup(f => f.LabelObject("2F")).Returns(DrawingFunctionReturnValue.Success);
            var functions = new StudioLabelingFunctions(_heizung.Object, _interpreter);

            Assert.Equal(DrawingFunctionReturnValue.Success, functions.LabelObject("2F"));
            _heizung.Verify(f => f.LabelObject("2F"), Times.Once);
        }
    }
}
