/*
 * A wizard page for calculation flows and discharge-time options, backed by two option view
 * models. The constructor loads both models and copies their stored values into the page's
 * editable properties. The summary text reports those edits while the wizard runs. The edits are
 * written back to the models and saved only in OnWizardCompleted, so until then the page
 * properties act as working copies.
 */
using System.Collections.Generic;
using System.Text;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options
{
    public class BerechnungsDurchflussViewModel : WizardPageViewModel
    {
        public BerechnungsDurchflussOptionenEditorPanelViewModel BerechnungsDurchflussOptionenEditorPanelViewModel { get; set; }

        public StagnationsValidierungsOptionenViewModel StagnationsValidierungsOptionenViewModel { get; }

        public BerechnungsDurchflussViewModel(BerechnungsDurchflussOptionenEditorPanelViewModel berechnungsDurchflussOptionenEditorPanelViewModel, StagnationsValidierungsOptionenViewModel stagnationsValidierungsOptionenViewModel) : base(Resources.BerechnungsDurchflussOptionenEditorPanelVM_Berechnungsdurchflüsse)
        {
            BerechnungsDurchflussOptionenEditorPanelViewModel = berechnungsDurchflussOptionenEditorPanelViewModel;
            StagnationsValidierungsOptionenViewModel = stagnationsValidierungsOptionenViewModel;
            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/water_tap_128.png");

            // Loading comes first because the next line reads Model.NormVolumenströmeVerwenden.
            BerechnungsDurchflussOptionenEditorPanelViewModel.LoadModel();
            // The panel's editable flag starts from the stored model value and goes back into the
            // model only on completion.
            BerechnungsDurchflussOptionenEditorPanelViewModel.NormVolumenströmeVerwenden = BerechnungsDurchflussOptionenEditorPanelViewModel.Model.NormVolumenströmeVerwenden;
            StagnationsValidierungsOptionenViewModel.LoadModel();
            // The page exposes the stagnation view model's available kinds and current selection
            // as its own properties; the selection is a copy that is written back in
            // OnWizardCompleted.
            AvailableAusstoßzeitBerechnungsArten = StagnationsValidierungsOptionenViewModel.AvailableAusstoßzeitBerechnungsArten;
            SelectedAusstoßzeitBerechnungsArt = StagnationsValidierungsOptionenViewModel.SelectedAusstoßzeitBerechnungsArt;
        }

        public IEnumerable<AusstoßzeitBerechnungsArt> AvailableAusstoßzeitBerechnungsArten { get; set; }
        
        public AusstoßzeitBerechnungsArt SelectedAusstoßzeitBerechnungsArt { get; set; }

        protected override string GetSummaryText()
        {
            var summaryTextBuilder = new StringBuilder();
            // The first summary line names the flow source: the DIN 1988-300 text when norm flows
            // are used, otherwise the manufacturer-data text.
            if (BerechnungsDurchflussOptionenEditorPanelViewModel.NormVolumenströmeVerwenden)
            {
                summaryTextBuilder.AppendFormat($"{Resources.BerechnungsDurchflussOptionenEditorPanelVM_DurchflüsseNachDIN1988_300}\u2028");
            }
            else
            {
                summaryTextBuilder.AppendFormat($"{Resources.BerechnungsDurchflussOptionenEditorPanelVM_DurchflüsseNachHerstellerangabe}\u2028");
            }

            // The second line quotes the display value of the selected discharge-time calculation
            // kind and ends with a normal line break.
            summaryTextBuilder.AppendLine($"{Resources.BerechnungsDurchflussViewModel_Die_Berechnung_der_Ausstoßzeiten_erfolgt_unter_Berücksichtigung_von} '{SelectedAusstoßzeitBerechnungsArt.GetDisplayValue()}'.");

            return summaryTextBuilder.ToString();
        }

        protected override bool IsPageValid()
        {
            // This page has no input that can be invalid, so it never blocks navigation.
            return true;
        }

        public override bool CanActivateNextPage()
        {
            // The page's own validity is checked before the base class's navigation rules.
            if (!IsPageValid())
            {
                return false;
            }

            return base.CanActivateNextPage();
        }

        protected override void OnWizardCompleted()
        {
            // Values are copied into each Model before its SaveModel call, so the page's edits are
            // in place when saving runs.
            base.OnWizardCompleted();
            BerechnungsDurchflussOptionenEditorPanelViewModel.Model.NormVolumenströmeVerwenden = BerechnungsDurchflussOptionenEditorPanelViewModel.NormVolumenströmeVerwenden;
            BerechnungsDurchflussOptionenEditorPanelViewModel.SaveModel();
            StagnationsValidierungsOptionenViewModel.SelectedAusstoßzeitBerechnungsArt = SelectedAusstoßzeitBerechnungsArt;
            StagnationsValidierungsOptionenViewModel.SaveModel();
        }
    }
}
