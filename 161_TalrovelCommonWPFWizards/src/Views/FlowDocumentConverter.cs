using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Talrovel.Common.WPF.Wizards.Views
{
    /// <summary>
    /// Turns the summary page's FlowDocument markup (SummaryPageViewModel.SummaryText) into the
    /// document its viewer shows.
    /// </summary>
    public class FlowDocumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string xaml ? XamlReader.Parse(xaml) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
