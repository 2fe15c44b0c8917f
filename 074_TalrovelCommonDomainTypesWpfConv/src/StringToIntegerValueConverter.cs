/*
 * Shows a nullable int as culture-formatted text, and reads text back as an int, falling back to
 * DefaultValue when the text is blank or not a valid integer.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class StringToIntegerValueConverter : IValueConverter
    {

        #region Eigenschaften

        /// <summary>
        /// This is the result for blank or unparsable input; it may itself be null.
        /// </summary>
        public int? DefaultValue { get; set; }

        #endregion

        #region IValueConverter Memenbers

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A boxed int or null passes this cast, and any other type throws
            // InvalidCastException. Null is shown as "".
            int? intValue = (int?)value;
            return intValue?.ToString(culture) ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int? result = DefaultValue;

            if (!string.IsNullOrWhiteSpace(value?.ToString()))
            {
                var valueString = value.ToString();
                // This parse uses the current culture, not the culture argument. Text such as
                // "4.2", "abc" or "99999999999", which overflows int, fails, so DefaultValue is
                // returned.
                if (int.TryParse(valueString, out int doubleValue))
                {
                    result = doubleValue;
                }
            }

            return result;
        }
    }

    #endregion

}
