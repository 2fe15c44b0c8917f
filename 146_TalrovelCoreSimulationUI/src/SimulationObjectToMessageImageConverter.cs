using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Simulation.UI
{
  /// <seealso cref="System.Windows.Data.IValueConverter" />
  public class SimulationObjectToMessageImageConverter : IValueConverter
  {
    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value that is produced by the binding target.</param>
    /// <param name="targetType">The type to convert to.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>A converted value. If the method returns <see langword="null" />, the valid null value is used.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Anything other than a SimulationObject, including null, shows no image.
      if (!(value is SimulationObject o))
      {
        return null;
      }

      // The icon follows the highest message type on the object, so one error message outweighs
      // any number of warnings. An object with no messages shows no image.
      if (!o.Messages.Any())
      {
        return null;
      }

      switch (o.Messages.Max(m => m.MsgType))
      {
        case SimulationMessageType.Error:
          return ImageHelper.CreateBitmapImageFromResource(this, "Images/Error_16_rot.png");
        case SimulationMessageType.Hint:
          return ImageHelper.CreateBitmapImageFromResource(this, "Images/information_16.png");
        case SimulationMessageType.Warning:
          return ImageHelper.CreateBitmapImageFromResource(this, "Images/sign_warning_16_gelb.png");
        case SimulationMessageType.Success:
          return ImageHelper.CreateBitmapImageFromResource(this, "Images/check.png");

        // Any unlisted type shows no icon even when it is the highest.
        default:
          return null;
      }
    }

    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value that is produced by the binding target.</param>
    /// <param name="targetType">The type to convert to.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>A converted value. If the method returns <see langword="null" />, the valid null value is used.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // The converter is one-way only; a two-way binding would throw here.
      throw new NotImplementedException();
    }
  }
}
