/*
 * Wizard page that chooses model space or paper space as the plot source. It is disabled for PDF
 * output, chains a SetPlotTargetPage, and checks its input through PlotModel's property validator.
 */
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  public class SetPlotLayoutPage : PlotWizardPage
  {
    public SetPlotLayoutPage(PlotModel plotModel)
      : base("Plot-Assistent: Layout auswählen", plotModel)
    {
      SubPages.Add(new SetPlotTargetPage(plotModel));
      Image = ImageHelper.CreateBitmapImageFromResource(this);
    }

    protected override string GetSummaryText()
    {
      // PDF output disables this page, so it contributes no summary text.
      if (PlotModel.PrintAsPdf)
        return string.Empty;

      string layoutText = "Der Druck erfolgt aus dem ";

      switch (PlotModel.PlotToTarget)
      {
        case PlotModel.PlotTargets.Model:
          layoutText += "Modelbereich.";
          break;

        case PlotModel.PlotTargets.Layout:
          layoutText += "Papierbereich.";
          break;

        default:
          // Any target other than Model or Layout, such as None, ends the sentence with an unknown
          // area.
          return layoutText + "einem unbekannten Bereich.";
      }
      return layoutText;
    }

    protected override bool IsPageEnabled()
    {
      return !PlotModel.PrintAsPdf;
    }

    protected override bool IsPageValid()
    {
      // Returns false at once if the validator already reports invalid; otherwise runs the full
      // property validation and returns its result.
      if (!PlotModel.PropertyValidator.IsValid)
        return false;

      return PlotModel.PropertyValidator.ValidateAllProperties();
    }

    protected override void OnWizardCanceled()
    {
      // Cancelling the wizard resets the target to None, so no plot source remains selected.
      PlotModel.PlotToTarget = PlotModel.PlotTargets.None;
    }
  }
}
