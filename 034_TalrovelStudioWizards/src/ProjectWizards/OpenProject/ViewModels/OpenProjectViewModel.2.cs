/*
 * Page of the open-project wizard that holds the chosen project file name; cancelling the wizard
 * resets Filename to null, so after a cancel the property holds no path.
 */
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.OpenProject.ViewModels
{
    public class OpenProjectViewModel : WizardPageViewModel
    {
        #region Properties

        public string Filename { get; set; }

        #endregion

        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.OpenProject_Summary_Text;
        }

        protected override void OnWizardCanceled()
        {
            Filename = null;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        #endregion
    }
}
