/*
 * Passes any non-null binding value through unchanged and shows the text "variiert" in place of
 * null; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PwcStrömungsteiler
{
	internal class NullToVariiertConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value 
				   ?? "variiert";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => 
			throw new NotImplementedException();
	}
}
