/*
 * WPF binding converter whose Convert and ConvertBack return null for every value, target type,
 * parameter and culture.
 */
using System;
using System.Windows.Data;

namespace Talrovel.Studio.KTS.WpfConverter {
    public class NumericValueConverter : IValueConverter {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        #endregion
    }
}
