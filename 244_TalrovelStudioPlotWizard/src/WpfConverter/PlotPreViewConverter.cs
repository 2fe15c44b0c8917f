/*
 * One-way WPF converter that turns a PlotModel into a preview image. It copies the splitting
 * calculator's rectangles, maximum sizes and tile counts into a new PreviewImageCalculator and
 * returns the image that calculator produces.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Talrovel.Studio.PlotWizard.Calculators;

namespace Talrovel.Studio.PlotWizard.WpfConverter
{
  public class PlotPreViewConverter : IValueConverter
  {
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      PlotModel plotModel = value as PlotModel;
      // A null value or one that is not a PlotModel gives a null image.
      if (plotModel == null)
        return null;

      // AllowSplitting is taken from PrintAsPdf rather than from the splitting calculator, and a
      // new calculator is built on every conversion.
      return new PreviewImageCalculator
      {
        RectNeeded = plotModel.SplittingCalculator.RectNeeded,
        RectAvailable = plotModel.SplittingCalculator.RectAvailable,
        MaxWidth = plotModel.SplittingCalculator.MaxWidth,
        MaxHeight = plotModel.SplittingCalculator.MaxHeight,
        CountWidth = plotModel.SplittingCalculator.CountWidth,
        CountHeight = plotModel.SplittingCalculator.CountHeight,
        AllowSplitting = plotModel.PrintAsPdf
      }.GetPreviewImage();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }

    #endregion IValueConverter Members
  }
}
