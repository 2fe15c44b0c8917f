/*
 * The external-tools plug-in is loaded alongside a second plug-in over a Unity container that
 * holds a file-backed application data repository, and the shared list of external programs is
 * saved and read back through a new repository on the same file. The second test drives the
 * configuration dialog's view model on its own: it moves and removes entries, and Ok closes the
 * dialog and saves the list. Each test writes to its own GUID-named temporary file, which the
 * finally block deletes.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.Persistence;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.ExternalTools.Model;
using Talrovel.Studio.ExternalTools.ViewModels;
using Xunit;

namespace StudioPlugins.Tests
{
    public class ExternalToolsPluginTests
    {
        [Fact]
        public void ExternalTools_Plugin_gibt_allen_Plugins_eine_Anwendungsliste_die_gespeichert_und_wieder_geladen_wird()
        {
            // A fresh GUID name keeps runs from reading each other's saved lists.
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".storage");
            try
            {
                // The engine registers the program data repository before it loads the plug-ins.
                var container = new UnityContainer();
                container.RegisterInstance<IApplicationDataRepository>(new ApplicationDataRepository(fileName));
                // The plug-ins are loaded through the container that already holds the data
                // repository, so they can resolve it while loading.
                var pluginService = new PluginService(container);

                var plugins = pluginService.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null,
                    "Talrovel.Studio.ExternalTools.plugin.dll", "Talrovel.Studio.EvroBex.plugin.dll");
                // Both files are loaded before any plug-in starts, and the checks below run only
                // after both steps.
                pluginService.StartPlugins();

                // Each of the two files yields one plug-in class, so exactly two are expected.
                Assert.Equal(2, plugins.Count());
                // Resolving by concrete type must return the very instance the second plug-in
                // holds, so the assertion below fails if the container creates a new repository on
                // each resolve.
                var repository = container.Resolve<ExternalApplicationsRepository>();
                // The web selector plug-in adds its entry to the very list the container hands out.
                Assert.Same(repository, plugins.OfType<Talrovel.Studio.EvroBex.Plugin>().Single().ExternalApps);

                repository.ConfiguredApplications.Add(new ExternalApplication { Titel = "Editor", Befehl = @"C:\Tools\edit.exe", Argumente = "-n", Arbeitsverzeichnis = @"C:\Tools" });
                // The list is stored under the repository's own configuration name in the
                // temporary data file.
                repository.SaveConfiguredApplications(ExternalApplicationsRepository.ExternalApplicationsConfigurationFileName);

                // The next start reads the saved list back from the program data file.
                var reloaded = new ExternalApplicationsRepository(new ApplicationDataRepository(fileName));
                // A repository built afresh on the same file must find exactly the one saved
                // entry, with all four fields intact.
                var application = Assert.Single(reloaded.ConfiguredApplications);
                Assert.Equal(new[] { "Editor", @"C:\Tools\edit.exe", "-n", @"C:\Tools" },
                    new[] { application.Titel, application.Befehl, application.Argumente, application.Arbeitsverzeichnis });
                // An application entry's text is its title.
                Assert.Equal("Editor", reloaded.Applications.First().ToString());
            }
            finally
            {
                // The file is deleted whether or not an assertion failed.
                File.Delete(fileName);
            }
        }

        [Fact]
        public void Konfigurationsdialog_verschiebt_und_entfernt_Programme_und_speichert_die_Liste_mit_Ok()
        {
            // Each run gets its own file, deleted in the finally block.
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".storage");
            try
            {
                var repository = new ExternalApplicationsRepository(new ApplicationDataRepository(fileName));
                foreach (var titel in new[] { "A", "B", "C" })
                {
                    repository.ConfiguredApplications.Add(new ExternalApplication { Titel = titel, Befehl = @"C:\Tools\" + titel + ".exe" });
                }
                // As the "ConfigureExternalApplications" command's dialog gets it: on the plug-in's repository.
                var dialog = new ExternalApplicationsConfigurationViewModel(repository, null);

                // Moving "C" at index 2 up swaps it with "B", so A, B, C becomes A, C, B.
                dialog.SelectedApplication = repository.ConfiguredApplications[2];
                dialog.MoveItemUpCommand.Execute();
                Assert.Equal(new[] { "A", "C", "B" }, repository.ConfiguredApplications.Select(a => a.Titel));
                dialog.SelectedApplication = repository.ConfiguredApplications[0];
                // The first entry has nothing above it, so it cannot move up.
                Assert.False(dialog.MoveItemUpCommand.CanExecute());
                // Removing the first entry selects the new first one.
                dialog.RemoveApplicationCommand.Execute();
                // Removing "A" from A, C, B leaves C, B with "C" selected.
                Assert.Equal("C", dialog.SelectedApplication.Titel);
                var geschlossen = false;
                // The flag captures the close request, so the test can see that Ok closes the
                // dialog.
                dialog.CloseAction = () => geschlossen = true;
                dialog.OkCommand.Execute(null);

                Assert.True(geschlossen);

                var reloaded = new ExternalApplicationsRepository(new ApplicationDataRepository(fileName));
                // Only Ok wrote the list, so reading the file back shows that the saved order is
                // C, B.
                Assert.Equal(new[] { "C", "B" }, reloaded.ConfiguredApplications.Select(a => a.Titel));
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
