/*
 * One-way converter that looks up the Value paired with a Medium enum member, matching the
 * ToString text of each key against the input.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class MediumToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mediumList = EnumExtensions.GetAsKeyValuePairs<Medium>();

            // Single throws unless exactly one key matches, and a null value throws on ToString.
            var res = mediumList.Where(medium => medium.Key.ToString() == value.ToString()).Select(medium => medium.Value).Single();

            return res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
