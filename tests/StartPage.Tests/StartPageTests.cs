/*
 * Checks that the start-page view models forward their commands to the host's IStartPageServices
 * and take the welcome text and restore option from it. The nested Services records each project
 * action as a string in Calls, so the test can compare the calls and their order. Project carries
 * only the file path that the commands pass on.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.StartPage.Model;
using Talrovel.Core.StartPage.ViewModels;
using Xunit;

namespace StartPage.Tests
{
    public class StartPageTests
    {
        private class Project : IRecentProjectListItem
        {
            public string ProjektDateiPfad { get; set; }
        }

        private class Services : IStartPageServices
        {
            public readonly List<string> Calls = new List<string>();
            public string ApplicationName => "Studio 2024";
            public Version ApplicationVersion => new Version(24, 1);
            public string OnlineHilfeUrl => null;
            public string NewsFeedsUrl => null;
            public bool ShowRecentProjectList => true;
            public IEnumerable<IRecentProjectListItem> RecentProjects => new IRecentProjectListItem[0];
            /// <summary>
            /// The null actions leave the host without install, settings or restore callbacks. The
            /// assertions below rely on the restore callback being null.
            /// </summary>
            public Action InstallUpdateFunc => null;
            public Action EditEinstellungenFunc => null;
            public Action RestoreProjectFromZipFunc => null;
            public void CreateProject() => Calls.Add("create");
            public void OpenProjectDialog() => Calls.Add("dialog");
            public void OpenProject(IRecentProjectListItem item) => Calls.Add("open " + item.ProjektDateiPfad);
            public void RemoveProject(IRecentProjectListItem item) => Calls.Add("remove " + item.ProjektDateiPfad);
        }

        [Fact]
        public void CommandsCallTheHostsProjectActions()
        {
            var services = new Services();
            // Both the top view model and the recent-project list view model are built over the
            // same Services object, so all four commands record into one Calls list.
            var top = new TopStartPageViewModel(new RecentProjectListViewModel(services));

            top.CreateProjectCommand.Execute(null);
            top.OpenProjectDialogCommand.Execute(null);
            // The command parameter is the item handed to OpenProject, which is why "open a.prj"
            // is expected.
            top.RecentProjectListViewModel.OpenSelectedProjectCommand.Execute(new Project { ProjektDateiPfad = "a.prj" });
            top.RecentProjectListViewModel.RemoveSelectedProjectCommand.Execute(new Project { ProjektDateiPfad = "b.prj" });

            Assert.Equal(new[] { "create", "dialog", "open a.prj", "remove b.prj" }, services.Calls);
            // RestoreProjectFromZipFunc is null, and restoring is reported as unavailable.
            Assert.False(top.CanRestoreProjectFromZip);
            // The welcome text is a fixed prefix followed by ApplicationName.
            Assert.Equal("Willkommen bei Studio 2024", top.Willkommen);
        }
    }
}
