/*
 * Value converter for one-way bindings. Convert returns the boxed Highlighted value of an
 * AufteilungsViewModel and null for any other input, including null. ConvertBack always throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Core.Hydraulic.UI.Common;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom
{
    public class AufteilungsViewModelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is AufteilungsViewModel aufteilungsViewModel ? (object)aufteilungsViewModel.Highlighted : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
