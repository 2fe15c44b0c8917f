/*
 * Start page of the create-project wizard: it holds the drawing, project-folder and project-name
 * pages as settable properties, supplies its resource summary text, and always reports itself
 * valid and enabled.
 */
using Talrovel.Studio.Services.Services;
using Talrovel.Studio.Wizards.ConfigurationWizard;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;
using Talrovel.Studio.Wizards.ProjectWizards.OpenProject.ViewModels;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
    public class StartPageViewModel : WizardPageViewModel
    {
        #region Properties

        public CreateDrawingViewModel CreateDrawingPage { get; set; }
        public ChooseProjectFolderViewModel ProjectFolderPage { get; set; }
        public EnterProjectNameViewModel ProjectNamePage { get; set; }

        #endregion

        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.StartPage_Project_Text;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        protected override bool IsPageEnabled()
        {
            return true;
        }

        #endregion
    }
}
