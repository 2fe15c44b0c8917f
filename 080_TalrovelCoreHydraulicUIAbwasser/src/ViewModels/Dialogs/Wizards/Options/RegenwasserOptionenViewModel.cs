using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options
{
    /// <summary>
    /// Wizard page of the rainwater options (rain events, KOSTRA, safety surcharge) on the options
    /// dialog's rainwater panel, which the usage-type page hands in; finishing the wizard saves it.
    /// </summary>
    public class RegenwasserOptionenViewModel : WizardPageViewModel
    {
        public RegenwasserOptionenViewModel()
            : base(Resources.OptionenViewModel_Regenwasseroptionen)
        {
        }

        public RegenwasserOptionenEditorPanelViewModel RegenwasserOptionenEditorPanelViewModel { get; set; }

        protected override string GetSummaryText()
        {
            var panel = RegenwasserOptionenEditorPanelViewModel;
            return $"{Resources.OptionenViewModel_Regenwasseroptionen}\u2028" +
                   $"KOSTRA: {(panel.IstKostra ? "ja" : "nein")}\u2028" +
                   $"Sicherheitszuschlag: {(panel.IstSicherheitsZuschlag ? "ja" : "nein")}\u2028";
        }

        protected override bool IsPageValid() => RegenwasserOptionenEditorPanelViewModel.IsValid;

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            RegenwasserOptionenEditorPanelViewModel.SaveModel();
        }
    }
}
