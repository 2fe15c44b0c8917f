/*
 * What the start page offers in CalHydra: new and open project, the recent projects (not in
 * automation mode, where another program decides what is open), the online help and the update.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.OnlineHelp;
using Talrovel.Core.StartPage.Model;

namespace CalHydra.Services
{
    /// <summary>
    /// Hands the start page's actions to MainViewModel: creating, opening and removing projects go
    /// straight to the view model's commands and methods. The recent list is read from the view
    /// model each time, so this class keeps no project state of its own.
    /// </summary>
    public class CalHydraStartPageServices : IStartPageServices
    {
        private readonly MainViewModel _mainViewModel;

        public CalHydraStartPageServices(Version applicationVersion, CalHydraLicense calHydraLicense, MainViewModel mainViewModel, bool isRunningInAutomationMode)
        {
            ApplicationVersion = applicationVersion;
            _mainViewModel = mainViewModel;
            // The help URL is worked out once here from the license version, so a license change
            // while running leaves it as it was.
            OnlineHilfeUrl = OnlineHelpUtils.GetOnlineHelpBaseUrl(calHydraLicense.Installations.LicenseVersion, OnlineHelpProductId.CalHydra);
            // In automation mode only this flag is cleared, and RecentProjects still returns the
            // view model's list.
            ShowRecentProjectList = !isRunningInAutomationMode;
            // The lambda runs the command each time it is invoked, with a null parameter, and does
            // not run it here.
            InstallUpdateFunc = () => _mainViewModel.CheckForUpdatesCommand.Execute(null);
        }

        public string ApplicationName => "CalHydra";

        public Version ApplicationVersion { get; }

        public string OnlineHilfeUrl { get; }

        public string NewsFeedsUrl => null;

        public bool ShowRecentProjectList { get; }

        /// <summary>
        /// Read from the view model on each access, so an item taken out by RemoveProject no longer
        /// appears on the next read.
        /// </summary>
        public IEnumerable<IRecentProjectListItem> RecentProjects => _mainViewModel.RecentFiles.RecentProjects;

        public Action InstallUpdateFunc { get; }

        public Action EditEinstellungenFunc => null;

        public Action RestoreProjectFromZipFunc => null;

        public void CreateProject() => _mainViewModel.ActivateNewProject();

        public void OpenProjectDialog() => _mainViewModel.LoadCommand.Execute(null);

        /// <summary>
        /// The project is opened by the item's file path, and the result of TryOpenProject is not
        /// used.
        /// </summary>
        public void OpenProject(IRecentProjectListItem item) => _mainViewModel.TryOpenProject(item.ProjektDateiPfad);

        public void RemoveProject(IRecentProjectListItem item) => _mainViewModel.RecentFiles.RemoveRecentProject(item);
    }
}
