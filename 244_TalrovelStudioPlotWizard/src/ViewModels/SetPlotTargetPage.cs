/*
 * Wizard page for choosing the kind of plot. It is disabled while PDF printing is selected, it is
 * always valid, it does nothing on activation, and cancelling the wizard resets PlotAction to
 * None.
 */
namespace Talrovel.Studio.PlotWizard.ViewModels
{
    using Talrovel.Studio.PlotWizard.Views;

    public class SetPlotTargetPage : PlotWizardPage
    {
        public SetPlotTargetPage(PlotModel plotModel)
            : base("Plot-Assistent: Art des Plottens auswählen", plotModel)
        {
        }

        protected override bool IsPageEnabled()
        {
            return !this.PlotModel.PrintAsPdf;
        }

        protected override void OnActivatePage()
        {

        }

        /// <summary>
        /// Performs additional actions that are required when this wizard is cancelled.
        /// </summary>
        protected override void OnWizardCanceled()
        {
            // A cancelled wizard therefore leaves no plot action recorded.
            this.PlotModel.PlotAction = PlotModel.PlotActions.None;
        }

        protected override bool IsPageValid()
        {
            // No checks here
            return true;
        }
    }
}
