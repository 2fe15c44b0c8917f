/*
 * Wizard page for choosing how the plot area is selected. It chains a SelectPlotRangePage built on
 * the same PlotModel and summarizes whether the area was chosen automatically or by the user.
 */
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  public class SelectPlotRangeTypePage : PlotWizardPage
  {
    public SelectPlotRangeTypePage(PlotModel plotModel)
      : base("Plot-Assistent: Plotbereichstyp auswählen", plotModel)
    {
      // The sub-page gets the same PlotModel instance, so the range it picks is visible to this
      // page's summary.
      SubPages.Add(new SelectPlotRangePage(plotModel));
      Image = ImageHelper.CreateBitmapImageFromResource(this);
    }

    protected override string GetSummaryText()
    {
      string summaryText;
      switch (PlotModel.PlotWindowSelectionType)
      {
        case PlotModel.PlotWindowSelectionTypes.Automatic:
          summaryText = "Der Plotbereich wurde automatisch ausgewählt.";
          break;

        case PlotModel.PlotWindowSelectionTypes.Manual:
          summaryText = "Der Plotbereich wurde vom Benutzer angegeben.";
          break;

        default:
          // Any other selection type gives an empty summary instead of a message.
          return string.Empty;
      }
      return summaryText;
    }

    protected override bool IsPageValid()
    {
      return true;
    }

    protected override void OnActivatePage()
    {
      // Runs on every activation, so returning to this page drops the earlier selected area handle
      // and switches the document back to model space.
      PlotModel.EraseSelectedAreaHandle();
      PlotModel.CadDocument.SwitchToModelSpace();
    }
  }
}
