using System;
using System.Collections.Generic;

namespace Talrovel.Core.StartPage.Model;

/// <summary>
/// What the hosting application hands to the start page: its name and version, its links and the
/// project actions. An action left null hides the matching command.
/// </summary>
public interface IStartPageServices
{
    string ApplicationName { get; }

    Version ApplicationVersion { get; }

    string OnlineHilfeUrl { get; }

    string NewsFeedsUrl { get; }

    bool ShowRecentProjectList { get; }

    /// <summary>The recently used projects that the start page lists, newest first.</summary>
    IEnumerable<IRecentProjectListItem> RecentProjects { get; }

    Action InstallUpdateFunc { get; }

    Action EditEinstellungenFunc { get; }

    Action RestoreProjectFromZipFunc { get; }

    void CreateProject();

    void OpenProjectDialog();

    void OpenProject(IRecentProjectListItem item);

    void RemoveProject(IRecentProjectListItem item);
}
