/*
 * The hydraulic CAD plug-in file is loaded into the shared service container, its commands are
 * registered, and the command resolved by the name CreateEntityTestCode then runs twice on a
 * drawing with two joined pipe segments. The selection prompt is mocked to return both pipes.
 * After each run, exactly the labels "1" and "2" must be found in block references on the
 * temporary layer, so a second run has to replace the first run's labels rather than add to them.
 */
using System;
using System.Linq;
using System.Reflection;
using Bricscad.ApplicationServices;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>The hidden test-code command of the hydraulic CAD plug-in (180), typed by name, on a drawing of the BricsCAD stand-in.</summary>
    public class HydraulicCadTestCodeTests
    {
        /// <summary>
        /// The drawing information the drawing is built with: a valid plan at scale 100.
        /// </summary>
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            /// <summary>
            /// The empty accessors ignore every subscription, so no handler is ever called.
            /// </summary>
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>The pipework entities are loaded before the first drawing opens, as in the host, so that the repository's scan registers them.</summary>
        private static readonly Assembly PipeworkAssembly = typeof(RohrsegmentEntity).Assembly;

        /// <summary>
        /// Services go into the static ServiceLocator container, and each call registers them
        /// again.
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
            // Resolving IUiServices yields null instead of failing for a missing registration.
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            // With this lifetime manager, every resolve returns the same interpreter.
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            // The result is not checked; loading the file only brings the plug-in's commands into
            // the process.
            new PluginService(container).LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.Hydraulic.Cad.plugin.dll");
            // The private registration method is invoked by reflection, and it must run after
            // loading so that it sees the plug-in's commands.
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);
            return interpreter;
        }

        [Fact]
        public void Befehl_CreateEntityTestCode_nummeriert_die_gewaehlten_Rohre_und_ersetzt_die_Nummern_eines_frueheren_Laufs()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Testcode.dwg"), new Grundriss());
            // Two joined pipes on the cold drinking-water layer, which the command labels.
            drawing.Layers.CreateLayer("DEND_TW");
            // Both lines share the point (2, 0, 0), so the two pipes are joined.
            var erstes = new CadLine(new Point3d(0, 0, 0), new Point3d(2, 0, 0)) { LayerID = "DEND_TW" };
            var zweites = new CadLine(new Point3d(2, 0, 0), new Point3d(2, 3, 0)) { LayerID = "DEND_TW" };
            foreach (var line in new[] { erstes, zweites })
            {
                // Saving the entity on each line before adding it makes the line a pipe segment of
                // the drawing.
                new RohrsegmentEntity { Drawing = drawing }.Save(line);
                drawing.CadObjects.Add(line, true);
            }
            var auswahl = new CadHandleCollection(drawing);
            auswahl.Add(erstes.Handle);
            auswahl.Add(zweites.Handle);
            var userActions = new Mock<ICadUserActions>();
            // Every selection prompt returns both pipes, so the command runs without user input.
            userActions.Setup(u => u.StartMultipleSelection(It.IsAny<string>())).Returns(auswahl);
            var cadDocument = new Mock<ICadDocument>();
            cadDocument.Setup(d => d.Drawing).Returns(drawing);
            cadDocument.Setup(d => d.UserActions).Returns(userActions.Object);
            var interpreter = GeladenerInterpreter();

            string[] Nummern()
            {
                // Labels are read as the texts of block references on the temporary layer and
                // sorted, so the order of insertion does not matter.
                return drawing.CadObjects.GetCadObjects<CadBlockReference>()
                              .Where(b => b.LayerID == "TalrovelTemporaryLayerId")
                              .SelectMany(b => b.ReferencedBlock.GraphicObjects.OfType<CadText>().Select(t => t.Text))
                              .OrderBy(t => t).ToArray();
            }

            // A second run would show four labels if the first run's labels were not erased.
            for (var lauf = 0; lauf < 2; lauf++)
            {
                // The command is resolved again for each run.
                var command = Assert.IsAssignableFrom<CadEntityCommand>(interpreter.ResolveCommand("CreateEntityTestCode"));
                command.CadDocument = cadDocument.Object;
                command.ExecuteAsSubCommand();
                // Each run numbers the two pipes afresh; the labels of the run before are erased.
                Assert.Equal(new[] { "1", "2" }, Nummern());
            }
        }
    }
}
