namespace Talrovel.Core.StartPage.Model;

/// <summary>
/// An entry of the start page's list of recently used projects.
/// </summary>
public interface IRecentProjectListItem
{
    /// <summary>Full path of the project file.</summary>
    string ProjektDateiPfad { get; }
}
