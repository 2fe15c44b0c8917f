using System;
using System.Reflection;
using Bricscad.ApplicationServices;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>The hydraulic CAD plug-in (180) as the engine loads it: its file is loaded, the engine registers the commands of
    /// the marked assemblies, and a command typed by name runs on a drawing of the BricsCAD stand-in.</summary>
    public class HydraulicCadPluginTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// The shell's services that a CAD command is given, and the plug-in loaded: the engine registers the commands of
        /// the marked assemblies once the plug-ins are loaded.
        /// </summary>
        private static CommandInterpreter GeladenerInterpreter()
        {
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IProjectServices>().Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterType<ICommandResolver, CommandResolver>();
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            container.RegisterInstance(new Mock<IDocument>().Object);
            container.RegisterInstance(new Mock<ICadEditor>().Object);
            container.RegisterInstance(new Mock<IPerspectiveActivator>().Object);
            container.RegisterInstance(new Mock<IExceptionalProgressIndicator>().Object);
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            // The plug-in file holds no plug-in class: loading it brings its commands into the process ...
            Assert.Empty(new PluginService(container).LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.Hydraulic.Cad.plugin.dll"));
            // ... where the engine registers those of every marked assembly once the plug-ins are loaded.
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);
            return interpreter;
        }

        [Fact]
        public void Befehl_FixEntityPositions_des_geladenen_Plugins_rundet_die_Rohrsegmente_der_Zeichnung_auf_zwei_Stellen()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Positionen.dwg"), new Grundriss());
            // Plain lines on the pipe layers are the drawing's pipe segments.
            drawing.Layers.CreateLayer("Rohre");
            var line = new CadLine(new Point3d(1.234, 2.0051, 0), new Point3d(4.5678, 2.0049, 0)) { LayerID = "Rohre" };
            drawing.CadObjects.Add(line, true);
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(drawing);
            var interpreter = GeladenerInterpreter();

            var command = Assert.IsAssignableFrom<CadEntityCommand>(interpreter.ResolveCommand("FixEntityPositions"));
            Assert.Equal("FixEntityPositions", command.CommandArgs[0]);
            command.CadDocument = cadDocument.Object;
            command.ExecuteAsSubCommand();

            var gerundet = (CadLine)drawing.CadObjects.GetCadObject(line.Handle);
            Assert.Equal((1.23, 2.01, 4.57, 2.0), (gerundet.StartPoint.X, gerundet.StartPoint.Y, gerundet.EndPoint.X, gerundet.EndPoint.Y));
        }

        [Fact]
        public void Befehl_AdjustGrid_setzt_das_Raster_auf_den_naechsten_Schritt_und_das_Fangen_folgt()
        {
            var properties = new Mock<CadDocumentProperties>(new Mock<IDrawing>().Object) { CallBase = true };
            properties.SetupAllProperties();
            properties.Object.GridSpaceX = 0.37;
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(new BricsCadDrawing(Application.DocumentManager.Add("Raster.dwg"), new Grundriss()));
            cadDocument.Setup(d => d.Properties).Returns(properties.Object);
            var interpreter = GeladenerInterpreter();

            void Tippe(string zeile)
            {
                var command = Assert.IsAssignableFrom<CadApiCommand>(interpreter.ResolveCommand(zeile));
                command.CadDocument = cadDocument.Object;
                command.ExecuteAsSubCommand();
            }

            // 0.37 m lies between two steps of 5 cm: "+" goes to the next one, "-" twice back below it.
            Tippe("AdjustGrid +");
            Assert.Equal(new[] { 0.4, 0.4, 0.4, 0.4 }, new[] { properties.Object.GridSpaceX, properties.Object.GridSpaceY, properties.Object.SnapSpaceX, properties.Object.SnapSpaceY });
            Tippe("AdjustGrid -");
            Tippe("AdjustGrid -");
            Assert.Equal(0.3, properties.Object.SnapSpaceY, 10);
            // One step is the smallest grid: "-" leaves it.
            properties.Object.GridSpaceX = 0.05;
            Tippe("AdjustGrid -");
            Assert.Equal(0.05, properties.Object.GridSpaceX, 10);
            Assert.Throws<InvalidUserOperationException>(() => Tippe("AdjustGrid fein"));
        }
    }
}
