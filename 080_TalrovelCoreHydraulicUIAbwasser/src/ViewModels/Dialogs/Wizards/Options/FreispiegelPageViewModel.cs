/*
 * Shows the gravity-drainage options panel as a wizard page. Validity comes from the panel's own
 * check, and the summary lists the backwater level and frost-free depth as metre display strings.
 * Completing the wizard writes the panel back through SaveModel.
 */
using System.Text;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options
{
    /// <summary>
    /// Wizard page of the gravity drainage on the options dialog's panel (backwater level, frost-free
    /// depth, slopes from the drawing); finishing the wizard saves the panel.
    /// </summary>
    public class FreispiegelPageViewModel : WizardPageViewModel
    {
        public FreispiegelOptionenPanelViewModel FreispiegelOptionenPanelViewModel { get; }

        public FreispiegelPageViewModel(FreispiegelOptionenPanelViewModel freispiegelOptionenPanelViewModel)
            : base(Resources.OptionenViewModel_Freispiegelentwässerung)
        {
            FreispiegelOptionenPanelViewModel = freispiegelOptionenPanelViewModel;
        }

        protected override string GetSummaryText()
        {
            var sb = new StringBuilder();
            // Each summary entry ends with U+2028, the Unicode line separator, so the entries
            // appear on separate lines within one string.
            sb.AppendFormat("{0}\u2028", Resources.OptionenViewModel_Freispiegelentwässerung);
            sb.AppendFormat("Höhe der Rückstauebene: {0}\u2028", LängeMGlobalizer.Global.GetDisplayString(FreispiegelOptionenPanelViewModel.HöheRückstauEbene));
            sb.AppendFormat("Frostfreie Tiefe: {0}\u2028", LängeMGlobalizer.Global.GetDisplayString(FreispiegelOptionenPanelViewModel.FrostfreieTiefe));
            return sb.ToString();
        }

        /// <summary>
        /// The page is valid exactly when the panel says it is; this page adds no checks of its
        /// own.
        /// </summary>
        protected override bool IsPageValid() => FreispiegelOptionenPanelViewModel.IsValid;

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            // Saving runs after the base completion step, and only on completion, so leaving the
            // wizard any other way stores nothing from this panel.
            FreispiegelOptionenPanelViewModel.SaveModel();
        }
    }
}
