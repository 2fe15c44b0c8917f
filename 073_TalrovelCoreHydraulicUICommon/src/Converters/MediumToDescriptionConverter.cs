/*
 * Turns a bound Medium value into its display text by finding the enum entry whose name equals the
 * value's string form, and the binding only converts one way.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Common.Converters
{
  public class MediumToDescriptionConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Single throws when nothing matches, including a null value, because no enum key's string
      // is null.
      return EnumExtensions.GetAsKeyValuePairs<Medium>().Where(medium => medium.Key.ToString() == value?.ToString()).Select(medium => medium.Value).Single();
    }

    /// <summary>
    /// Converting back is refused, so the binding must be one-way.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
