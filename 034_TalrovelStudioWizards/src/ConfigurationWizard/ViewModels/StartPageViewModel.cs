/*
 * Opening page of the configuration wizard: it has a fixed title and image, is always valid, gives
 * no summary text, and adds each given document-acceptance page as one of its sub-pages in array
 * order.
 */
namespace Talrovel.Studio.Wizards.ConfigurationWizard.ViewModels
{
    using Talrovel.Common.Graphics;
    using Talrovel.Common.WPF.Wizards.ViewModels;

    public class StartPageViewModel : WizardPageViewModel
    {
        #region Constructors and Destructors

        public StartPageViewModel(AcceptDocumentViewModel[] acceptLicenseViewModels)
            : base("Talrovel STUDIO Einrichtungsassistent")

        {
            this.Image =
               ImageHelper.CreateBitmapImageFromResource(this, "Images/Wizard.png");

            foreach (var acceptLicenseViewModel in acceptLicenseViewModels)
            {
                this.SubPages.Add(acceptLicenseViewModel);
            }
        }

        #endregion

        #region Methods

        protected override string GetSummaryText()
        {
            return string.Empty;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        #endregion
    }
}
