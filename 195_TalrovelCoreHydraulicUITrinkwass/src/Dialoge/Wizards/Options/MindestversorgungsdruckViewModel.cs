/*
 * Wizard page for the minimum supply pressure option, built around a shared options editor panel
 * view model. The constructor loads the panel's model and copies the pressure-boost rule flag from
 * the model into the panel, so the page starts from the stored value. While the wizard runs, the
 * panel's properties drive both the summary text and the validation that gates the Next button.
 * When the wizard completes, the panel's flag is written back to the model and the panel saves it.
 */
using System.Text;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options
{
    public class MindestversorgungsdruckViewModel : WizardPageViewModel
    {
        private DruckHPaGlobalizer _druckHPaGlobalizer;

        public MindestdruckOptionenEditorPanelViewModel MindestdruckOptionenEditorPanelViewModel { get; set; }

        public MindestversorgungsdruckViewModel(MindestdruckOptionenEditorPanelViewModel mindestdruckOptionenEditorPanelViewModel)
            : base(Resources.WizardPageViewModel_Mindestversorgungsdruck)
        {
            MindestdruckOptionenEditorPanelViewModel = mindestdruckOptionenEditorPanelViewModel;

            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/calculator_128.png");

            // LoadModel has to run before the model is read on the next lines.
            MindestdruckOptionenEditorPanelViewModel.LoadModel();

            MindestdruckOptionenEditorPanelViewModel.Model.MindestVersorgungsDruck = MindestdruckOptionenEditorPanelViewModel.Model.MindestVersorgungsDruck;
            // The panel's flag takes the stored value because the summary and validation read the
            // panel, not the model.
            MindestdruckOptionenEditorPanelViewModel.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln = MindestdruckOptionenEditorPanelViewModel.Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln;

            _druckHPaGlobalizer = new DruckHPaGlobalizer();
        }

        protected override string GetSummaryText()
        {
            var sb = new StringBuilder();

            // When the pressure-boost rules determine the pressure, the summary shows no numeric
            // value.
            if (MindestdruckOptionenEditorPanelViewModel.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln)
            {
                sb.AppendFormat(Resources.MindestversorgungsdruckViewModel_MindestversorgungsdruckRegelnDruckerhöhung);
            }
            else
            {
                // If no pressure is set, the null-conditional passes null as the format argument.
                sb.AppendFormat(Resources.MindestversorgungsdruckViewModel_MindestversorgungsdruckBeträgt, MindestdruckOptionenEditorPanelViewModel.MindestVersorgungsDruck?.GetGlobalDisplayStringInHPa());
            }

            if (MindestdruckOptionenEditorPanelViewModel.Wasserhärte != null)
            {
                sb.AppendFormat("\u2028" + Resources.MindestversorgungsdruckViewModel_WasserhärteBeträgt, MindestdruckOptionenEditorPanelViewModel.Wasserhärte.Value.GetGlobalDisplayString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// With the pressure-boost flag set the page is valid even without a pressure; otherwise
        /// the pressure must be set and the panel's properties must be valid.
        /// </summary>
        protected override bool IsPageValid()
        {
            if (MindestdruckOptionenEditorPanelViewModel.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln)
            {
                return true;
            }

            if (MindestdruckOptionenEditorPanelViewModel.MindestVersorgungsDruck == null)
            {
                return false;
            }

            return MindestdruckOptionenEditorPanelViewModel.HasValidProperties();
        }

        public override bool CanActivateNextPage()
        {
            // The base check is consulted only once this page's own rules pass.
            if (!IsPageValid())
            {
                return false;
            }

            return base.CanActivateNextPage();
        }

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();

            MindestdruckOptionenEditorPanelViewModel.Model.MindestVersorgungsDruck = MindestdruckOptionenEditorPanelViewModel.Model.MindestVersorgungsDruck;
            // The flag goes back to the model before SaveModel so that the saved state holds the
            // user's choice.
            MindestdruckOptionenEditorPanelViewModel.Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln = MindestdruckOptionenEditorPanelViewModel.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln;

            MindestdruckOptionenEditorPanelViewModel.SaveModel();
        }
    }
}
