using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.ViewModels
{
  /// <summary>
  /// The page on which the area to plot is taken: the drawing's extents, or the area the user
  /// picked. Its scale page follows.
  /// </summary>
  public class SelectPlotRangePage : PlotWizardPage
  {
    public SelectPlotRangePage(PlotModel plotModel)
      : base("Plot-Assistent: Plotbereich auswählen", plotModel)
    {
      SubPages.Add(new SetPlotScalePage(plotModel));
      Image = ImageHelper.CreateBitmapImageFromResource(this);
    }

    /// <summary>
    /// A plot needs an area with a size.
    /// </summary>
    protected override bool IsPageValid()
    {
      var area = PlotModel.SelectedArea;
      return !area.IsEmpty && area.Width > 0 && area.Height > 0;
    }
  }
}
