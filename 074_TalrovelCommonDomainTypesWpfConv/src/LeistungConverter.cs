/*
 * Converts a Leistung to a number in watts, kilowatts, BTU per hour or kBTU per hour for display,
 * and back from text or a double. Einheit decides the unit in both directions and starts at W.
 * Convert formats the result of ConvertToDouble with the binding's culture. ConvertBack parses
 * culture-specific text before calling the matching Leistung factory.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public class LeistungConverter : ValueTypeConverter, IValueConverter
	{
		#region Konstruktor

		public LeistungConverter()
		{
			// Watts apply until Einheit is set otherwise.
			Einheit = LeistungEinheit.W;
		}

		#endregion
		
		#region Eigenschaften

		public LeistungEinheit Einheit { get; set; }

		#endregion
		
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// With parameter "{0:F1}" and 2500 W shown as kW, the text is "2.5" under en-US. A
			// non-string parameter throws on the cast.
			if (parameter != null)
				return string.Format(culture, (string)parameter, ConvertToDouble(value));

			return string.Format(culture, "{0}", ConvertToDouble(value));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double doubleValue;

		    if (value is double)
		    {
		        doubleValue = (double)value;
		    }
		    else
		    {
		        // Empty or null text returns null; other non-double types throw
		        // InvalidCastException.
		        var stringValue = (string)value;

		        if (string.IsNullOrEmpty(stringValue))
		        {
		            return null;
		        }

		        // Unparsable text gives UnsetValue so the binding writes nothing back.
		        if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
		        {
		            return DependencyProperty.UnsetValue;
		        }
		    }

		    switch (Einheit)
			{
				case LeistungEinheit.W:
					return Leistung.FromWatt(doubleValue);

				case LeistungEinheit.kW:
					return Leistung.FromKW(doubleValue);

				case LeistungEinheit.BtuProH:
					return Leistung.FromBtuProH(doubleValue);

				case LeistungEinheit.KbtuProH:
					return Leistung.FromKBtuProH(doubleValue);

				// An unlisted unit returns null here, while ConvertToDouble throws.
				default:
					return null;
			}
		}

		public override double? ConvertToDouble(object value)
		{
			// Anything other than a Leistung, including null, produces null and so empty text.
			if (!(value is Leistung wert))
			{
				return null;
			}

		    switch (Einheit)
			{
				case LeistungEinheit.W:
					return wert.InWatt;

				case LeistungEinheit.kW:
					return wert.InKW;

				case LeistungEinheit.BtuProH:
					return wert.InBtuProH;

				case LeistungEinheit.KbtuProH:
					return wert.InkBtuProH;

				default:
					throw new InvalidUnitException("LeistungConverter", Einheit.ToString());
			}
		}

		#endregion
	}
}
