/*
 * Chooses a printer status icon for a PlotModel: the OK image when IsPrintingPossible returns true
 * and the error image otherwise.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.PlotWizard.WpfConverter
{
  public class PlotSuccessImageConverter : IValueConverter
  {
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      PlotModel plotModel = value as PlotModel;
      // Null or non-PlotModel input gives no image at all rather than the error icon.
      if (plotModel == null)
        return null;

      // IsPrintingPossible is evaluated each time the binding converts, so the icon reflects the
      // model's state at that moment.
      return ImageHelper.CreateBitmapImageFromResource(this, plotModel.IsPrintingPossible() ? "Images/printer_ok.png" : "Images/printer_error.png");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }

    #endregion IValueConverter Members
  }
}
