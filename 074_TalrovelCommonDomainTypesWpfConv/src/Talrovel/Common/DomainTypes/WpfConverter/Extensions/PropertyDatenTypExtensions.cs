/*
 * Turns a property value into a string through the ValueConverter of a CommonValueTypeInfo. The
 * format comes from the globalizer's decimal places and can be followed by the unit. Without type
 * info, plain ToString is used. Without a format, the converter receives a null parameter.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.Extensions
{
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Common.DomainTypes.WpfConverter.Model;
    using System.Globalization;

	public static class PropertyDatenTypExtensions
	{
		public static string GetGlobalDisplayString(this CommonValueTypeInfo datenTyp, object propertyValue, Precision? precision)
		{
			if (datenTyp is null)
			{
				// ohne Typinformation erfolgt nur 'ToString'.
				return propertyValue?.ToString() ?? "";
			}

			var converterParameter = datenTyp.TryGetFormatStringMitEinheit(precision);
			// CurrentUICulture is passed rather than CurrentCulture, so the UI language decides
			// the number formatting.
			return (string)datenTyp.ValueConverter.Convert(propertyValue, typeof(string), converterParameter, CultureInfo.CurrentUICulture);
		}

		public static string GetStringValue(this CommonValueTypeInfo datenTyp, object propertyValue, Precision? precision)
		{
			if (datenTyp is null)
			{
				// ohne Typinformation erfolgt nur 'ToString'.
				return propertyValue?.ToString() ?? "";
			}

			var converterParameter = datenTyp.TryGetFormatString(precision);
			return (string)datenTyp.ValueConverter.Convert(propertyValue, typeof(string), converterParameter, CultureInfo.CurrentUICulture);
		}

		private static string TryGetFormatStringMitEinheit(this CommonValueTypeInfo datenTyp, Precision? precision)
		{
			var converterParameter = datenTyp.TryGetFormatString(precision);
			// With no format nothing is appended, so the unit is left out as well.
			if (converterParameter is null)
			{
				return null;
			}

			// Einheit wird an die Formatierung angehängt
			converterParameter += " " + datenTyp.GlobalizerUnit;

			return converterParameter;
		}

		public static string TryGetFormatString(this CommonValueTypeInfo datenTyp, Precision? precision)
		{
			var formatString = datenTyp.TryGetConverterFormatString(precision);
			if (string.IsNullOrEmpty(formatString))
			{
				return null;
			}

			// TryGetConverterFormatString returns, for example, "{}{0:f2}". The XAML escape {} is
			// only needed in markup, so it is cut here, leaving "{0:f2}" for direct Convert calls.
			if (formatString.StartsWith("{}"))
			{
				formatString = formatString.Substring(2);
			}

			return formatString;
		}
	}
}
