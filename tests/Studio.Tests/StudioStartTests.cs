using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Licensing;
using Talrovel.Studio;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Commandline;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using TalrovelStudio;
using Xunit;

namespace Studio.Tests
{
    /// <summary>
    /// The Studio started with StudioApplication's steps on the program folder of these tests (its installation and program
    /// data come with them, the templates and settings with the plug-ins): the licence check refuses (no licence on this machine), the start goes
    /// on behind it with what the engine sets up after the check. The main window (WPF) is not created: the services it
    /// registers for the jobs below are stand-ins, its error report keeps the last error.
    /// </summary>
    public sealed class GestartetesStudio : IDisposable
    {
        private readonly string _arbeitsordner = Environment.CurrentDirectory;

        public GestartetesStudio()
        {
            Assert.False(StudioEngine.InitStudioEngine(null));

            // The installation's program data folder is a registry setting; Mono's registry answers a key it lacks with
            // the default value, so the program data path is "" and the program finds its data in the current folder.
            Environment.CurrentDirectory = Path.Combine(Programmordner, "ProgramData");
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance<IApplicationController>(new ApplicationController());
            var folders = container.Resolve<IApplicationFolders>();
            var configuration = new ConfigurationDataRepository(folders.UserConfigDirectory);
            typeof(StudioEngine).GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, configuration);
            container.RegisterInstance<IConfigurationDataRepository>(configuration);
            typeof(StudioEngine).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { container });
            StudioApplication.RegisterServices(container);
            // Initialize takes the licence: refused as well.
            Assert.Throws<LicenseException>(() => StudioEngine.Initialize(out _));

            // The project services' message list hands its changes to the WPF dispatcher and the recent project list's
            // jump list needs the Studio's WPF application; the main window's services.
            var projects = StudioEngine.Projects;
            projects.GetType().GetField("_messageCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(projects, new MessageCollection());
            typeof(RecentProjectList).GetMethod("InitRecentProjects", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(projects.RecentProjects, null);
            container.RegisterInstance(new Mock<IDockingManager>().Object);
            container.RegisterInstance(new Mock<IPerspectiveController>().Object);
            container.RegisterType<IExceptionalProgressIndicator, FakeExceptionalProgressIndicator>();
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            container.RegisterInstance(new Mock<ISelectionDialog>().Object);
            container.RegisterInstance(new Mock<ITalrovelFileDialog>().Object);
            container.RegisterInstance(Mock.Of<IDialogViewer<ErrorReportViewModel>>(f => f.ViewModel == Fehler));
            // The user's settings: no documents reopened with a project (the check for a held Ctrl key asks Windows Forms,
            // which needs a display), and the plug-ins whose types need WPF itself (views on PresentationFramework's
            // controls, 145 also WindowsFormsIntegration) or scan such types at start switched off.
            var oberflaeche = typeof(IDockingManager).Assembly.GetType("Talrovel.Studio.UI.WPF.Settings.UIConfigurationSection");
            oberflaeche.GetProperty("OpenLastDocuments").SetValue(oberflaeche.GetProperty("DefaultSection").GetValue(null), false);
            File.WriteAllLines(Path.Combine(folders.UserConfigDirectory, "ignoredPlugins.config"), new[]
            {
                "Talrovel.Studio.CadApi.PelneFen.plugin.dll", "Talrovel.Studio.CadApi.VectorDrawProvider.plugin.dll",
                "Talrovel.Studio.Wizards.plugin.dll", "Talrovel.Studio.KTS.plugin.dll"
            });

            var gestartet = new TaskCompletionSource<bool>();
            StudioEngine.PluginsStarted += (s, e) => gestartet.TrySetResult(true);
            // The Studio starts on its UI thread, whose scheduler here runs each posted step at once.
            SynchronizationContext.SetSynchronizationContext(new StudioStartTests.SofortContext());
            StudioEngine.LoadPlugins(false);
            Assert.True(gestartet.Task.Wait(TimeSpan.FromMinutes(2)), "Die Plugins sind nicht gestartet.");
        }

        public ErrorReportViewModel Fehler { get; } = new ErrorReportViewModel(null, null, null, null, null);

        public string Programmordner => AppDomain.CurrentDomain.BaseDirectory;

        public void Dispose()
        {
            Environment.CurrentDirectory = _arbeitsordner;
        }
    }

    public class StudioStartTests : IClassFixture<GestartetesStudio>, IDisposable
    {
        private readonly GestartetesStudio _studio;
        private readonly string _projektordner = Path.Combine(Path.GetTempPath(), "StudioTests" + Guid.NewGuid().ToString("N"));

        public StudioStartTests(GestartetesStudio studio)
        {
            _studio = studio;
            _studio.Fehler.ErrorMessage = null;
            SynchronizationContext.SetSynchronizationContext(new SofortContext());
        }

        public void Dispose()
        {
            StudioEngine.Projects.ActiveProject?.Close(false);
            if (Directory.Exists(_projektordner))
                Directory.Delete(_projektordner, true);
        }

        /// <summary>A project file as an earlier save left it (a save stamps the licence), with one text document.</summary>
        private string Projekt()
        {
            var datei = Path.Combine(_projektordner, "Anlage", "Anlage.dpj");
            Directory.CreateDirectory(Path.GetDirectoryName(datei));
            File.WriteAllText(datei, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Project Version=\"1.0\" Id=\"4711\"><Documents><Document Type=\"TextDocument\" File=\"Notiz.txt\" /></Documents></Project>");
            File.WriteAllText(Path.Combine(_projektordner, "Anlage", "Notiz.txt"), "Notiz");
            return datei;
        }

        /// <summary>A line typed into the command line tool view (082).</summary>
        private static void Tippen(string zeile) => new CommandlineViewModel().CommandLineText = zeile;

        [Fact]
        public void Die_Plugins_starten_mit_der_Bauteilbibliothek_der_Installation()
        {
            var container = ServiceLocator.GlobalUnityContainer;

            Assert.Contains(container.Resolve<IPluginService>().LoadedPlugins, p => p is Talrovel.Studio.Dpni.Plugin);
            // The heat-load document (168) and the heat-load UI (102) among them.
            Assert.Contains(container.Resolve<IPluginService>().LoadedPlugins, p => p is Talrovel.Studio.HeizlastProvider.Plugin);
            Assert.Contains(container.Resolve<IPluginService>().LoadedPlugins, p => p is Talrovel.Studio.Heizlast.Ui.Plugin);
            // The library of the installation's derivat, under the program data.
            var bibliothek = container.Resolve<IComponentRepository>();
            Assert.Same(ComponentRepository.DefaultInstance, bibliothek);
            Assert.Equal("DE-N", ComponentRepository.DefaultInstance.DerivatId);
            Assert.NotEmpty(bibliothek.Components);
        }

        [Fact]
        public void OpenProject_getippt_oeffnet_das_Projekt_und_jeder_Projektbefehl_ist_einer()
        {
            var interpreter = ServiceLocator.Resolve<ICommandInterpreter>();
            var shell = typeof(Talrovel.Studio.UI.WPF.Commands.OpenProjectCommand).Assembly;
            foreach (var name in new[] { "OpenProject", "CloseProject", "OpenLastProject", "ShowApplicationInformation" })
            {
                Assert.Same(shell, Assert.Single(interpreter.CommandRegistrations, r => r.CommandString == name).CommandType.Assembly);
            }

            Tippen("OpenProject " + Projekt());

            Assert.True(_studio.Fehler.ErrorMessage == null, _studio.Fehler.ErrorMessage);
            Assert.Equal("4711", StudioEngine.Projects.ActiveProject.RootProjectItem.Id);
            Tippen("CloseProject");
            Assert.Null(StudioEngine.Projects.ActiveProject);
        }

        [Fact]
        public void Eine_neue_Zeichnung_entsteht_aus_der_Vorlage_des_Programmordners()
        {
            var projekt = StudioEngine.Projects.OpenProject(Projekt());
            var zeichnungen = ServiceLocator.Resolve<DocumentTypeProviderRegistry>().GetDocumentTypeProviderForType(typeof(DwgDocument));

            // As the new project's drawing page (034) adds its drawing. Saving the project file then stamps the licence
            // into it: without one, that is where it stops.
            var fehler = Record.Exception(() => projekt.ProjectFolder.Documents.AddNew("Grundriss", zeichnungen));

            Assert.Equal("AC1015", File.ReadAllText(Path.Combine(_projektordner, "Anlage", "Grundriss.dwg")));
            Assert.Contains("ProgramInfoTag.CreateLicenceAttribute", Assert.IsType<NullReferenceException>(fehler).StackTrace);
        }

        [Fact]
        public void SaveDocument_getippt_speichert_das_aktive_Dokument()
        {
            var projekt = StudioEngine.Projects.OpenProject(Projekt());
            var notiz = (DocumentBase)projekt.ProjectFolder.Documents.Single();
            notiz.Open();
            projekt.ActiveDocument = notiz;

            Tippen("SaveDocument");

            // The command, made in the document's container, saves the active document; the save stamps the licence
            // into the document's properties: without one, that is where it stops.
            var befehl = Assert.IsType<SaveDocumentCommand>(ServiceLocator.Resolve<ICommandInterpreter>().LastCommand);
            Assert.Equal(new[] { "SaveDocument", notiz.FileName }, befehl.CommandArgs);
            Assert.Contains("DocumentBase.UpdateDocumentProperties", _studio.Fehler.ErrorMessage);
        }

        internal class SofortContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => d(state);
        }
    }
}
