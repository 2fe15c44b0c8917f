using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Studio;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;
using Xunit;

namespace Engine.Tests
{
    public class ProjectServicesTests
    {
        [Fact]
        public void Projekt_oeffnen_schliessen_und_wieder_oeffnen_fuehrt_die_Liste_der_letzten_Projekte()
        {
            var folder = Path.Combine(Path.GetTempPath(), "EngineTestsProjekt" + Guid.NewGuid().ToString("N"));
            var projects = StartBehindLicenceCheck(folder);
            // Saving stamps the current licence into the project file (ProgramInfoTag), so without a licence the test
            // starts from a project file as an earlier save left it, with one folder beside it (a plain file's document
            // shows the Windows shell icon, which Mono lacks).
            var projectFile = Path.Combine(folder, "Anlage", "Anlage.dpj");
            Directory.CreateDirectory(Path.GetDirectoryName(projectFile));
            File.WriteAllText(projectFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Project Version=\"1.0\" Id=\"4711\"><Documents><Document Type=\"DocumentFolder\" File=\"Berechnungen\" /></Documents></Project>");
            Directory.CreateDirectory(Path.Combine(folder, "Anlage", "Berechnungen"));
            try
            {
                var project = projects.OpenProject(projectFile);

                Assert.Same(project, projects.ActiveProject);
                Assert.Equal("4711", project.RootProjectItem.Id);
                Assert.Equal(new[] { "Berechnungen" }, project.ProjectFolder.DocumentFolders.Select(d => d.FileNameWithoutPath));

                projects.CloseActiveProject();

                Assert.Null(projects.ActiveProject);
                var reopened = projects.OpenProject(projectFile);
                Assert.NotSame(project, reopened);
                Assert.Equal(new[] { "Berechnungen" }, reopened.ProjectFolder.DocumentFolders.Select(d => d.FileNameWithoutPath));
                // Opened twice and closed once: the list holds the project once.
                Assert.Equal(new[] { projectFile }, projects.RecentProjectsFileNames);
            }
            finally
            {
                projects.ActiveProject?.Close(false);
                // An opened document made its own container the locator's; the other tests use the global one.
                ServiceLocator.SetUnityContainer(null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Projekt_aus_vorhandenem_Projekt_gleichen_Namens_in_anderem_Ordner_erstellen()
        {
            // The copy keeps the project's name, so renaming its files to the new name leaves each file as it is.
            var folder = Path.Combine(Path.GetTempPath(), "EngineTestsKopie" + Guid.NewGuid().ToString("N"));
            var projects = StartBehindLicenceCheck(folder);
            var projectFile = Path.Combine(folder, "Anlage", "Anlage.dpj");
            Directory.CreateDirectory(Path.Combine(folder, "Anlage", "Berechnungen"));
            File.WriteAllText(projectFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Project Version=\"1.0\" Id=\"4711\"><Documents><Document Type=\"DocumentFolder\" File=\"Berechnungen\" /></Documents></Project>");
            var copyFile = Path.Combine(folder, "Kopie", "Anlage", "Anlage.dpj");
            try
            {
                var copy = projects.CreateProjectFromExistingProject(projectFile, copyFile);

                Assert.Same(copy, projects.ActiveProject);
                Assert.Equal("4711", copy.RootProjectItem.Id);
                Assert.True(File.Exists(copyFile));
                Assert.True(File.Exists(projectFile));
            }
            finally
            {
                projects.ActiveProject?.Close(false);
                ServiceLocator.SetUnityContainer(null);
                Directory.Delete(folder, true);
            }
        }

        private static IProjectServices StartBehindLicenceCheck(string folder)
        {
            // The licence check of InitStudioEngine stops here; the test starts behind it with what InitStudioEngine
            // sets up after the check (licence service, configuration) and then calls the engine's own RegisterServices.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"EngineTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Studio\" DisplayName=\"Studio\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(folder, true);
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance<ILicenseService>(new LicenseService());
            var configuration = new ConfigurationDataRepository(Path.Combine(folder, "Benutzer"));
            typeof(StudioEngine).GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, configuration);
            container.RegisterInstance<IConfigurationDataRepository>(configuration);
            typeof(StudioEngine).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { container });
            var projects = StudioEngine.Projects;
            // The Studio's message list hands its changes to the WPF dispatcher and the status bar sets WPF's wait
            // cursor, neither of which runs under Mono: the project services get the plain list, the documents a
            // silent status bar.
            projects.GetType().GetField("_messageCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(projects, new MessageCollection());
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            // The Studio's shell registers its message box, which each document gets.
            container.RegisterInstance(new Mock<IMessageBox>().Object);
            // The recent-project list hooks the task bar's jump list of the Studio's WPF application on first use, whose
            // tasks start Assembly.GetEntryAssembly(), null under the test host (RefreshJumpList throws): the list is
            // loaded from the settings without it.
            typeof(RecentProjectList).GetMethod("InitRecentProjects", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(projects.RecentProjects, null);
            return projects;
        }
    }
}
