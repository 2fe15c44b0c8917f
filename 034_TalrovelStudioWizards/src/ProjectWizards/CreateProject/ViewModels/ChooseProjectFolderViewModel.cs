/*
 * Wizard page that collects the target folder for a new project; the page is valid once a
 * non-empty path is set, and its summary names that folder.
 */
using System.Linq;
using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;

public class ChooseProjectFolderViewModel : WizardPageViewModel
{
    private string _path;

    public ChooseProjectFolderViewModel() : base("Projektordner wählen") { }

    public string Path
    {
        get => _path;
        set
        {
            _path = value;
            // Changing the folder clears stale errors on the name and drawing pages; Single throws
            // unless the main page has exactly one sub-page of each type.
            Wizard.MainPage.SubPages.OfType<EnterProjectNameViewModel>().Single().ErrorMessage = string.Empty;
            Wizard.MainPage.SubPages.OfType<CreateDrawingViewModel>().Single().ErrorMessage = string.Empty;
        }
    }

    protected override string GetSummaryText()
    {
        return $@"Das neue Projekt wird in dem Ordner '{Path}' erstellt.";
    }

    protected override bool IsPageValid()
    {
        return !string.IsNullOrEmpty(Path);
    }
}
