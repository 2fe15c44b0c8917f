/*
 * Printer selection page: it chains a SetPlotPaperPage and summarizes the chosen printer name and
 * whether endless paper feed is in use.
 */
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  public class SetPlotDevicePage : PlotWizardPage
  {
    public SetPlotDevicePage(PlotModel plotModel)
      : base("Plot-Assistent: Drucker auswählen", plotModel)
    {
      SubPages.Add(new SetPlotPaperPage(plotModel));
      Image = ImageHelper.CreateBitmapImageFromResource(this);
    }

    protected override string GetSummaryText()
    {
      string message = $"Der ausgewählte Druckername ist {PlotModel.SelectedPrinter}.";

      if (PlotModel.EndlessPaper)
        message += "\nDer Papiereinzug ist eine Endlosrolle";

      return message;
    }

    protected override bool IsPageValid()
    {
      return true;
    }

    protected override void OnActivatePage()
    {
      // Whenever this page is activated while the scale is S1_Auto, EndlessPaper is reset to
      // false.
      if (PlotModel.PlotScale == PlotModel.PlotScales.S1_Auto)
        PlotModel.EndlessPaper = false;
    }
  }
}
