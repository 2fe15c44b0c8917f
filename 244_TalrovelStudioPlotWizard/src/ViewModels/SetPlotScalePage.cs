/*
 * Wizard page for choosing the plot scale, with SetPlotBorderPage as its sub-page. The summary
 * text depends on the scale label, and validation restricts only the user-defined scale.
 * Activating the page erases the selected area handle.
 */
namespace Talrovel.Studio.PlotWizard.ViewModels
{
    using System.Windows.Media;

    using Talrovel.Studio.PlotWizard.Views;
    using Talrovel.Ui.Wpf.Graphics;

    public class SetPlotScalePage : PlotWizardPage
    {
        public SetPlotScalePage(PlotModel plotModel)
            : base("Plot-Assistent: Maßstab auswählen", plotModel)
        {
            this.SubPages.Add(new SetPlotBorderPage(plotModel));
            this.Image = (ImageSource)ImageHelper.CreateBitmapImageFromResource(this);
        }

        /// <summary>
        /// Returns the summary of this plot wizard page (context-specific text based on settings)
        /// </summary>
        /// <returns>The summary text</returns>
        protected override string GetSummaryText()
        {
            // The labels are matched as exact German strings, so any other label falls through to
            // the plain format.
            if (this.PlotModel.DrawingScaleLabel == "Benutzerdefiniert")
            {
                return string.Format("\nDer ausgewählte Maßstab beträgt 1:{0} (benutzerdefiniert).", this.PlotModel.PlotScaleFactor);
            }

            if (this.PlotModel.DrawingScaleLabel == "Angepasst")
            {
                // F2 rounds to two decimals, and the decimal separator follows the current
                // culture. For example, 123.456 shows as 1:123.46.
                return string.Format("\nDer ausgewählte Maßstab beträgt 1:{0} (auto).", this.PlotModel.PlotScaleFactor.ToString("F2"));
            }

            return string.Format("\nDer ausgewählte Maßstab beträgt 1:{0}.", this.PlotModel.PlotScaleFactor);
        }

        protected override bool IsPageValid()
        {
            // Any scale other than S1_User is always valid. A user scale must lie strictly between
            // 1 and 1000, so exactly 1 or 1000 fails.
            return this.PlotModel.PlotScale != PlotModel.PlotScales.S1_User ||
                   (this.PlotModel.UserDefinedPlotScale > 1
                    && this.PlotModel.UserDefinedPlotScale < 1000);
        }

        protected override void OnActivatePage()
        {
            // This runs on every activation of the page, not only the first.
            this.PlotModel.EraseSelectedAreaHandle();
        }
    }
}
