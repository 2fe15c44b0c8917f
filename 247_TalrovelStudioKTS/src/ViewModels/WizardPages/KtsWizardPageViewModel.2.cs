namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    #region Using directives

    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Services;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.Studio.KTS.DokumentHandling;
    using Talrovel.Util.Validation;
    using Talrovel.Util.WPF.Wizards.ViewModels;
    using Talrovel.Studio.Engine;
    using Talrovel.KTS.Services.Dataexchange;
    using Talrovel.Util.Core.Extensions;
    using Talrovel.Studio.DetailView;

    #endregion

    /// <summary>
    /// Provides a base viewmodel for the trinkwasserheizung detail wizard.
    /// </summary>
    public abstract class KtsWizardPageViewModel : WizardPageViewModel
    {
        /// <summary>Gets or sets the validator.</summary>
        /// <value>The validator.</value>
        public Validator Validator { get; set; }

        public static KtsDocumentData KtsDocumentData { get; set; }

        public static bool BerechnungsoptionenModified { get; set; }

        public BerechnungsOptionen BerechnungsOptionen
        {
            get => KtsDocumentData.KtsApplication.BerechnungsOptionen;
        }

        /// <summary>
        /// Raises the <see cref="E:ActivatePage" /> event.
        /// </summary>
        protected override void OnActivatePage()
        {
            if (this.Validator != null)
            {
                this.Validator.Validate();
            }
        }

        /// <summary>Gets the additional summary for the page.</summary>
        /// <returns>A string to diplay near the wizard or empty if there is no additional summary.</returns>
        protected override string GetSummaryText()
        {
            return base.GetSummaryText();
        }
    }
}
