/*
 * Start page of the configuration wizard: it only supplies its resource summary text and always
 * reports itself valid, so the wizard can move past it at once.
 */
using Talrovel.Studio.Services.Services;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.Wizards.ConfigurationWizard.ViewModels
{
    public class StartPageViewModel : WizardPageViewModel
    {
        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.StartPage_Configuration_Text;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        #endregion
    }
}
