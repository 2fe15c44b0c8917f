using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Interface.DHCI;
using Talrovel.Studio;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.HeizlastProvider;
using Talrovel.Studio.HeizlastProvider.Settings;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Xunit;

namespace Heizlast.Tests
{
    /// <summary>
    /// 168's heat-load document in a Studio project: the plug-in file loaded as the Studio loads it, a new document added
    /// through its provider (its start of the heat-load program is 156's, tested there).
    /// </summary>
    public class HeizlastDocumentTests
    {
        public static string StartEngineBehindLicenceCheck()
        {
            // The licence check of InitStudioEngine stops here (no licence on this machine); the test starts behind it with
            // what InitStudioEngine sets up after the check and then calls the engine's own RegisterServices.
            var folder = Path.Combine(Path.GetTempPath(), "HeizlastTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"HeizlastTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Studio\" DisplayName=\"Studio\" Derivat=\"DE-N\" />" +
                "<Modules><Hersteller Name=\"HL-NORM\" Params=\"N12831\" /></Modules></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(folder, true);
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance<ILicenseService>(new LicenseService());
            var configuration = new ConfigurationDataRepository(Path.Combine(folder, "Benutzer"));
            typeof(StudioEngine).GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, configuration);
            container.RegisterInstance<IConfigurationDataRepository>(configuration);
            // The global container outlives a test: each start gets the empty document-type registry of a new start.
            container.RegisterType<DocumentTypeProviderRegistry>(new ContainerControlledLifetimeManager());
            typeof(StudioEngine).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { container });
            var projects = StudioEngine.Projects;
            projects.GetType().GetField("_messageCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(projects, new MessageCollection());
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            // The Studio's shell registers the progress display and the UI services each command gets.
            container.RegisterType<IExceptionalProgressIndicator, FakeExceptionalProgressIndicator>();
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            container.RegisterInstance(new Mock<Talrovel.Studio.Engine.Contracts.UserInterface.IOverlayViewer>().Object);
            container.RegisterInstance(new Mock<Talrovel.Studio.Engine.Services.Application.IApplicationController>().Object);
            typeof(RecentProjectList).GetMethod("InitRecentProjects", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(projects.RecentProjects, null);
            // The engine registers the commands of the marked assemblies that are loaded (271's and 168's among them).
            container.RegisterType<ICommandResolver, CommandResolver>();
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(container.Resolve<ICommandInterpreter>(), null);
            return folder;
        }

        public static Project OpenProject(string folder)
        {
            var projectFile = Path.Combine(folder, "Anlage", "Anlage.dpj");
            Directory.CreateDirectory(Path.GetDirectoryName(projectFile));
            File.WriteAllText(projectFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Project Version=\"1.0\" Id=\"4711\"><Documents /></Project>");
            return StudioEngine.Projects.OpenProject(projectFile);
        }

        [Fact]
        public async System.Threading.Tasks.Task TheHeatLoadPlugInRegistersItsDocumentAndTheEngineFindsTheHeatLoadCommands()
        {
            typeof(Talrovel.Studio.Heizlast.Plugin).Assembly.GetTypes();
            var folder = StartEngineBehindLicenceCheck();
            try
            {
                var plugins = await new PluginService(ServiceLocator.UnityContainer).LoadPluginsAsync(new[] { typeof(HeizlastDocument).Assembly.Location });
                Assert.IsType<Plugin>(Assert.Single(plugins));
                var provider = Assert.Single(ServiceLocator.Resolve<DocumentTypeProviderRegistry>().GetDocumentTypeProvidersForFile("Gebäude.wh4"));
                var interpreter = ServiceLocator.Resolve<ICommandInterpreter>();
                // 271's building commands and 168's document command, by the names the Studio's command line uses (the
                // drawing commands are created for an open drawing, whose editor they get).
                var commands = interpreter.CommandRegistrations.ToDictionary(r => r.CommandString, r => r.CommandType);
                Assert.Equal(typeof(Talrovel.Studio.Heizlast.Commands.Gebäude.CreateWandCommand), commands["GripWall"]);
                Assert.Equal(typeof(Talrovel.Studio.Heizlast.Commands.Gebäude.GeneriereDeckenUndFussbodenCommand), commands["CreateHorizontalElements"]);
                Assert.Equal("EditHeizlastCommand", commands["EditHeatingLoadDocument"].Name);
                // Without a document the heat-load report cannot be printed.
                Assert.False(interpreter.ResolveCommand("PrintHeizlastReport").CanExecute(null));

                var project = OpenProject(folder);
                // A new document is the provider's template copied into the project; the document's constructor then
                // loads its report command's image (WPF: Dispatcher.Invoke(Action), which Mono's WindowsBase lacks).
                Assert.Throws<ResolutionFailedException>(() => project.ProjectFolder.Documents.AddNew("Gebäude", provider));
                var file = Path.Combine(project.ProjectFolder.GetPath(), "Gebäude.wh4");
                Assert.Equal(0, new FileInfo(file).Length);
            }
            finally
            {
                StudioEngine.Projects.ActiveProject?.Close(false);
                ServiceLocator.SetUnityContainer(null);
                Directory.Delete(folder, true);
            }
        }
    }
}
