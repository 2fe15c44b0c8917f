/*
 * Wizard page for the plot orientation and drawing extras. It chains a SetPlotFormatPage and
 * builds its summary from PlotModel's orientation and its border, title-block and legend flags.
 */
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  public class SetPlotBorderPage : PlotWizardPage
  {
    public SetPlotBorderPage(PlotModel plotModel)
      : base("Plot-Assistent: Format auswählen", plotModel)
    {
      SubPages.Add(new SetPlotFormatPage(plotModel));
      Image = ImageHelper.CreateBitmapImageFromResource(this);
    }

    public bool IsFormatEnabled
    {
      get { return true; }
    }

    protected override string GetSummaryText()
    {
      string message = "Die Orientierung des Plottes ist ";

      switch (PlotModel.PlotOrientation)
      {
        case PlotModel.PlotOrientations.Portrait:
          message += "Hochformat.";
          break;
        case PlotModel.PlotOrientations.Landscape:
          message += "Querformat.";
          break;

        default:
          // An unknown orientation returns at once, so no extra lines are added for border, title
          // block or legend.
          return message + "unbekannt.";
      }

      // Each set flag appends its own line; for example, Landscape with PlotBorder and PlotHead
      // set gives the orientation line plus two more.
      if (PlotModel.PlotBorder)
        message += "\nEs wird ein Zeichenrahmen generiert.";

      if (PlotModel.PlotHead)
        message += "\nEs wird ein Schriftfeld generiert.";

      if (PlotModel.PlotKey)
        message += "\nEs wird eine Legende generiert.";

      return message;
    }

    protected override bool IsPageValid()
    {
      return true;
    }

    protected override void OnActivatePage()
    {
      // The orientation is recalculated by PlotModel each time the page is shown, before the user
      // sees its values.
      PlotModel.CalculateAutoPlotOrientation();
    }
  }
}
