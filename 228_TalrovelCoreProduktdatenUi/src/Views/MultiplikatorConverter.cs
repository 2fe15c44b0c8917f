/*
 * Scales a bound double by Multiplikator for one-way display; ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Talrovel.Core.Produktdaten.Ui;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public class MultiplikatorConverter : IValueConverter
    {
        /// <summary>
        /// Defaults to 0, so every converted value shows as 0 unless this is set.
        /// </summary>
        public double Multiplikator { get; set; }

        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Unboxing needs a boxed double; null or any other type throws here.
            double v = (double)value;
            return Multiplikator * v;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
