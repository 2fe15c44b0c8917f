/*
 * Acts as the wizard's first page for the usage type and wires the other three pages to it. The
 * constructor hands the rainwater panel to the rainwater page, and LoadModel loads the usage-type,
 * gravity-drainage and rainwater panels before appending the pages. The material page is not
 * loaded here; it loads its own options when it is activated. Each page saves only its own panel
 * when the wizard completes.
 */
using System.Text;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options
{
    /// <summary>
    /// First page of the wastewater options wizard: the usage type (simultaneity) on the options
    /// dialog's usage-type panel. Loading it loads the panels of all pages and adds the material,
    /// gravity-drainage and rainwater pages behind it; finishing the wizard saves its panel.
    /// </summary>
    public class NutzungsartenViewModel : FirstWizardPageViewModel
    {
        private readonly MaterialkonfigurationViewModel _materialkonfigurationViewModel;
        private readonly FreispiegelPageViewModel _freispiegelPageViewModel;
        private readonly RegenwasserOptionenViewModel _regenwasserOptionenViewModel;

        public GleichzeitigkeitsOptionenEditorPanelViewModel GleichzeitigkeitsOptionenEditorPanelViewModel { get; }

        public NutzungsartenViewModel(
            MaterialkonfigurationViewModel materialkonfigurationViewModel,
            FreispiegelPageViewModel freispiegelPageViewModel,
            RegenwasserOptionenViewModel regenwasserOptionenViewModel,
            GleichzeitigkeitsOptionenEditorPanelViewModel gleichzeitigkeitsOptionenEditorPanelViewModel,
            RegenwasserOptionenEditorPanelViewModel regenwasserOptionenEditorPanelViewModel)
            : base(Resources.OptionenViewModel_Nutzungsarten)
        {
            _materialkonfigurationViewModel = materialkonfigurationViewModel;
            _freispiegelPageViewModel = freispiegelPageViewModel;
            _regenwasserOptionenViewModel = regenwasserOptionenViewModel;
            GleichzeitigkeitsOptionenEditorPanelViewModel = gleichzeitigkeitsOptionenEditorPanelViewModel;
            // the rainwater page edits the rainwater panel handed in here
            _regenwasserOptionenViewModel.RegenwasserOptionenEditorPanelViewModel = regenwasserOptionenEditorPanelViewModel;
        }

        public override void LoadModel()
        {
            // The rainwater panel is reached through the rainwater page, so it must have been set
            // there in the constructor before this runs.
            GleichzeitigkeitsOptionenEditorPanelViewModel.LoadModel();
            _freispiegelPageViewModel.FreispiegelOptionenPanelViewModel.LoadModel();
            _regenwasserOptionenViewModel.RegenwasserOptionenEditorPanelViewModel.LoadModel();
            // The sub-pages follow in the order added: material, gravity drainage, rainwater.
            SubPages.Add(_materialkonfigurationViewModel);
            SubPages.Add(_freispiegelPageViewModel);
            SubPages.Add(_regenwasserOptionenViewModel);
        }

        protected override string GetSummaryText()
        {
            var sb = new StringBuilder();
            // The selected simultaneity appears through its own ToString.
            sb.AppendFormat("{0}: {1}\u2028", Resources.OptionenViewModel_Nutzungsarten,
                GleichzeitigkeitsOptionenEditorPanelViewModel.SelektierteGleichzeitigkeit);
            return sb.ToString();
        }

        /// <summary>
        /// Without a selected simultaneity this page is invalid; the other pages check their own
        /// panels.
        /// </summary>
        protected override bool IsPageValid() => GleichzeitigkeitsOptionenEditorPanelViewModel.SelektierteGleichzeitigkeit != null;

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            GleichzeitigkeitsOptionenEditorPanelViewModel.SaveModel();
        }
    }
}
