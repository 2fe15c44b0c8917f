/*
 * Title-block page that is enabled only while PlotModel.PlotHead is set. It chains a
 * SetPlotDevicePage and lists the title-block entries read from PlotModel in its summary.
 */
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  public class SetPlotFormatPage : PlotWizardPage
  {
    public SetPlotFormatPage(PlotModel plotModel)
      : base("Plot-Assistent: Schriftfeld eingeben", plotModel)
    {
      SubPages.Add(new SetPlotDevicePage(plotModel));
      Image = ImageHelper.CreateBitmapImageFromResource(this);
    }

    protected override string GetSummaryText()
    {
      // Without a title block there is nothing to list, so the summary stays empty.
      if (!PlotModel.PlotHead)
        return string.Empty;

      // The company line is fixed text, while the other entries are read from PlotModel each time
      // the summary is built.
      return "Das Schriftfeld erhält folgende Eintragungen:\n" +
             "\nFirma: Talrovel" +
             $"\nZeichnungsnummer: {PlotModel.DrawingNumber}" +
             $"\nBenennung: {PlotModel.DrawingDescription}" +
             $"\nMaßstab: {PlotModel.DrawingScaleLabel}" +
             $"\nBlatt: {PlotModel.DrawingPage}" +
             $"\nDateiname: {PlotModel.DrawingFileName}";
    }

    /// <summary>
    /// Availability follows the same PlotHead flag that SetPlotBorderPage reports in its summary.
    /// </summary>
    protected override bool IsPageEnabled()
    {
      return PlotModel.PlotHead;
    }

    protected override bool IsPageValid()
    {
      return true;
    }
  }
}
