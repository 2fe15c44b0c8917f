/*
 * Builds a preview picture of the plot sheet by stacking embedded bitmaps. The stack starts with a
 * paper base chosen by orientation and BorderHightIsPaperHeight, adds the optional frame, legend
 * and title-block layers, and puts an installation overlay on top. Convert keeps the current
 * PlotModel and the composite bitmap in fields that the private helpers read and replace, so
 * conversions on one instance must not overlap. Each layer is drawn over a copy of the previous
 * composite, and the result reaches WPF as a BitmapSource created from a GDI bitmap handle.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.WpfConverter
{
  public class BorderPreViewConverter : IValueConverter
  {
    /// <summary>
    /// Name of the installation overlay, chosen from PlotOverlapping and always drawn last.
    /// </summary>
    private string _activeInstallationBitmap;
    /// <summary>
    /// The composite being built. This converter owns it and disposes it when AddBitmap replaces it
    /// and at the start of each new conversion.
    /// </summary>
    private Bitmap _decoratedBitmap;
    private PlotModel _plotModel;

    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _plotModel = value as PlotModel;
      // Frees the previous call's composite before a new one is built.
      _decoratedBitmap?.Dispose();
      _decoratedBitmap = null;

      if (_plotModel == null)
        return null;

      switch (_plotModel.PlotOrientation)
      {
        case PlotModel.PlotOrientations.Portrait:
          ConvertPortraitPlotModel();
          break;

        case PlotModel.PlotOrientations.Landscape:
          ConvertLandscapePlotModel();
          break;
      }

      // An orientation other than Portrait or Landscape leaves no composite, so the converter
      // returns null.
      if (_decoratedBitmap == null)
        return null;

      // GetHbitmap creates a GDI handle that must be released with DeleteObject, and the finally
      // block releases it even if creating the BitmapSource throws.
      IntPtr hBitmap = _decoratedBitmap.GetHbitmap();
      BitmapSource retVal;
      try
      {
        retVal = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(_decoratedBitmap.Width, _decoratedBitmap.Height));
      }
      finally
      {
        DeleteObject(hBitmap);
      }
      return retVal;
    }

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // The converter works one way only; values cannot be converted back.
      throw new NotSupportedException();
    }

    #endregion IValueConverter Members

    #region Private-Methoden

    /// <summary>
    /// Draws the named layer at the origin over the current composite into a new bitmap of the same
    /// size, then disposes the old composite. _decoratedBitmap must already hold a paper base when
    /// this is called.
    /// </summary>
    private void AddBitmap(string bitmapToAddName)
    {
      Bitmap bitmapToAdd = ImageHelper.CreateBitmapFromEmbeddedResource(this, bitmapToAddName);

      Bitmap newBitmap = new Bitmap(_decoratedBitmap.Width, _decoratedBitmap.Height);

      using (bitmapToAdd)
      using (Graphics graphics = Graphics.FromImage(newBitmap))
      {
        graphics.DrawImage(_decoratedBitmap, new Point(0, 0));
        graphics.DrawImage(bitmapToAdd, new Point(0, 0));
        graphics.Save();
      }
      _decoratedBitmap.Dispose();
      _decoratedBitmap = newBitmap;
    }

    /// <summary>
    /// Layer order is paper base, frame, legend, title block, installation overlay. For example,
    /// with BorderHightIsPaperHeight, PlotHead and PlotOverlapping set and no border or key, the
    /// stack is qb_paper, q_head, q_inst_overlap.
    /// </summary>
    private void ConvertLandscapePlotModel()
    {
      // The overlay name is chosen first but drawn last, after the title block.
      _activeInstallationBitmap = _plotModel.PlotOverlapping ? "q_inst_overlap" : "q_inst";

      if (_plotModel.BorderHightIsPaperHeight)
        ConvertLandscapePlotModelBig();
      else
        ConvertLandscapePlotModelSmall();

      if (_plotModel.PlotHead)
        AddBitmap("q_head");

      AddBitmap(_activeInstallationBitmap);
    }

    private void ConvertLandscapePlotModelBig()
    {
      // Starts a new composite from this paper resource; the AddBitmap calls that follow rely on
      // it being set.
      _decoratedBitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, "qb_paper");

      if (_plotModel.PlotBorder)
        AddBitmap("qb_frame");

      if (_plotModel.PlotKey)
        AddBitmap("qb_legend");
    }

    private void ConvertLandscapePlotModelSmall()
    {
      _decoratedBitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, "qs_paper");

      if (_plotModel.PlotBorder)
        AddBitmap("qs_frame");

      if (_plotModel.PlotKey)
        AddBitmap("qs_legend");
    }

    /// <summary>
    /// Follows the same steps as the landscape path, using the portrait resource names.
    /// </summary>
    private void ConvertPortraitPlotModel()
    {
      _activeInstallationBitmap = _plotModel.PlotOverlapping ? "h_inst_overlap" : "h_inst";

      if (_plotModel.BorderHightIsPaperHeight)
        ConvertPortraitPlotModelBig();
      else
        ConvertPortraitPlotModelSmall();

      if (_plotModel.PlotHead)
        AddBitmap("h_head");

      AddBitmap(_activeInstallationBitmap);
    }

    private void ConvertPortraitPlotModelBig()
    {
      _decoratedBitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, "hb_paper");

      if (_plotModel.PlotBorder)
        AddBitmap("hb_frame");

      if (_plotModel.PlotKey)
        AddBitmap("hb_legend");
    }

    private void ConvertPortraitPlotModelSmall()
    {
      _decoratedBitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, "hs_paper");

      if (_plotModel.PlotBorder)
        AddBitmap("hs_frame");

      if (_plotModel.PlotKey)
        AddBitmap("hs_legend");
    }

    #endregion Private-Methoden
  }
}
