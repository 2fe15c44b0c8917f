/*
 * Wizard page for choosing the paper, with SetPlotLayoutPage as its sub-page. Each time the page
 * is activated, PlotModel recalculates the needed area and the paper settings. The page is valid
 * only when PlotModel reports that printing is possible. Its summary names the paper and, for PDF
 * output, the page count.
 */
namespace Talrovel.Studio.PlotWizard.ViewModels
{
    using System.Windows.Media;

    using Talrovel.Studio.PlotWizard.Views;
    using Talrovel.Ui.Wpf.Graphics;

    public class SetPlotPaperPage : PlotWizardPage
    {
        public SetPlotPaperPage(PlotModel plotModel)
            : base("Plot-Assistent: Papier auswählen", plotModel)
        {
            this.SubPages.Add(new SetPlotLayoutPage(plotModel));
            this.Image = (ImageSource)ImageHelper.CreateBitmapImageFromResource(this);
        }

        /// <summary>
        /// Returns the summary of this plot wizard page (context-specific text based on settings)
        /// </summary>
        /// <returns>The summary text</returns>
        protected override string GetSummaryText()
        {
            string summaryText = string.Format("Das ausgewählte Papierformat ist {0}.", this.PlotModel.SelectedPaper);
            if (this.PlotModel.PrintAsPdf)
            {
                summaryText += string.Format("\nDer Druck erfolgt als PDF-Dokument.");
                // The page count is CountHeight × CountWidth, the same grid PdfPlotStrategy cuts
                // into pages. For example, 2 × 3 gives 6 pages.
                summaryText += string.Format(
                    "\nDas PDF-Dokument enthält {0} Seite(n).",
                    this.PlotModel.SplittingCalculator.CountHeight * this.PlotModel.SplittingCalculator.CountWidth);
            }

            return summaryText;
        }

        protected override bool IsPageValid()
        {
            return this.PlotModel.IsPrintingPossible();
        }

        protected override void OnActivatePage()
        {
            // The needed area is calculated before the paper settings are recalculated, and this
            // is repeated on every activation.
            this.PlotModel.CalculatePaperNeededAreaInMm();
            this.PlotModel.RecalculatePaperSettings();
        }

        /// <summary>
        /// Performs additional actions that are required when this wizard is cancelled.
        /// </summary>
        protected override void OnWizardCanceled()
        {
            // Clearing PrintAsPdf on cancel also re-enables SetPlotTargetPage, whose IsPageEnabled
            // depends on this flag.
            this.PlotModel.PrintAsPdf = false;
        }
    }
}
