using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Keys = System.Windows.Forms.Keys;
using Bricscad.ApplicationServices;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>The Studio DPNI plug-in (147) as the engine loads it: its file is loaded, the engine registers the commands of
    /// the marked assemblies, and its isometric block command runs on a drawing of the BricsCAD stand-in.</summary>
    public class DpniPluginTests
    {
        private sealed class Isometrie : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void Befehl_AddIsometricCadBlockInteractive_des_geladenen_Plugins_legt_den_Isometrieblock_an_und_setzt_ihn_ein()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Isometrie.dwg"), new Isometrie());
            // The roof drain's symbol is already a block of the drawing, so no product data is read for it.
            drawing.Blocks.Add(new CadBlock("$iso$DACHABLAUF"));
            var cadEditor = new Mock<ICadEditor>();
            cadEditor.Setup(e => e.Drawing).Returns(drawing);
            bool b; Keys k; bool b1;
            cadEditor.Setup(e => e.TryInsertBlockReference(It.IsAny<string>(), It.IsAny<CadBlockReference>(), out b, out k, out b1,
                    It.IsAny<double>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<Vector3d?>(),
                    It.IsAny<IEnumerable<string>>(), It.IsAny<bool>()))
                .Returns(new CadHandle("1F"));
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(drawing);

            // The shell's services that a CAD command is given.
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IProjectServices>().Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterType<ICommandResolver, CommandResolver>();
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            container.RegisterInstance(new Mock<IDocument>().Object);
            container.RegisterInstance(cadEditor.Object);
            container.RegisterInstance(new Mock<IPerspectiveActivator>().Object);
            container.RegisterInstance(new Mock<IExceptionalProgressIndicator>().Object);
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            // The services the plug-in class is built with.
            container.RegisterInstance(new Mock<IGlobalEventAggregator>().Object);
            container.RegisterInstance(new Mock<IActiveDocumentEventAggregator>().Object);
            container.RegisterInstance(new Mock<Talrovel.Studio.UI.WPF.Services.Docking.IDockingManager>().Object);
            container.RegisterInstance(new Mock<IPerspectiveController>().Object);
            container.RegisterInstance(new Mock<ILicenseService>().Object);
            container.RegisterInstance(new ConfigurationDataRepository(System.IO.Path.GetTempPath()));
            container.RegisterInstance(new Mock<IApplicationInfo>().Object);
            // Loading the file builds its plug-in class and brings its commands into the process ...
            Assert.IsType<Talrovel.Studio.Dpni.Plugin>(Assert.Single(new PluginService(container).LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.Dpni.plugin.dll")));
            // ... where the engine registers those of every marked assembly once the plug-ins are loaded.
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);

            var command = Assert.IsAssignableFrom<CadEntityCommand>(interpreter.ResolveCommand("AddIsometricCadBlockInteractive"));
            command.CadDocument = cadDocument.Object;
            command.ExecuteAsSubCommand();

            Assert.False(command.Canceled);
            // The block handed to the interactive insert is the isometric block, added to the drawing with its parts.
            var eingesetzt = (CadBlockReference)cadEditor.Invocations.Single(i => i.Method.Name == nameof(ICadEditor.TryInsertBlockReference)).Arguments[1];
            var block = drawing.Blocks[eingesetzt.ReferencedBlockName];
            Assert.NotNull(block);
            Assert.NotEmpty(block.GraphicObjects);
        }

        /// <summary>The plug-in's hidden commands (on 271's building-services command) switch the extended loop calculation's
        /// handling of a root that is not found off and on again, by the names the command line resolves.</summary>
        [Fact]
        public void Die_versteckten_Befehle_schalten_die_erweiterte_Ringberechnung_aus_und_ein()
        {
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterType<ICommandResolver, CommandResolver>();
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            container.RegisterInstance(new Mock<ICadEditor>().Object);
            container.RegisterInstance(new Mock<IExceptionalProgressIndicator>().Object);
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            // 168's plug-in registers the heat-load context that every building-services command is given.
            container.RegisterInstance<IHaustechnikContext>(HaustechnikContext.Instance);
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            Assert.NotNull(typeof(Talrovel.Studio.Dpni.Plugin).Assembly);
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);

            interpreter.ResolveCommand("DisableExtendedLoopCalculation").ExecuteNonInteractive();
            Assert.False(ExtendedRingBerechnungsService.SolveRootNotFoundProblem);
            interpreter.ResolveCommand("EnableExtendedLoopCalculation").ExecuteNonInteractive();
            Assert.True(ExtendedRingBerechnungsService.SolveRootNotFoundProblem);
        }
    }
}
