/*
 * Ties a nullable data type to its WPF value converter, an optional globalizer and a tag. From
 * these it derives format strings and XAML text, namely a resource definition and a binding
 * fragment that share one converter key. A public Einheit property on the converter, read by
 * reflection, supplies the unit part of that key and of the resource attributes.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.Model
{
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
    using System;
    using System.Diagnostics;
    using System.Windows.Data;

    [DebuggerDisplay("{DisplayName}")]
    public class CommonValueTypeInfo
	{
		public Type DatenTyp { get; }

		public IValueConverter ValueConverter { get; }

		// globale UoM: Unit of Measurement
		public IGlobalizer Globalizer { get; }

		// convenience accessor
		public string GlobalizerUnit { get; }

		public string Tag { get; }

		public CommonValueTypeInfo(Type datenTyp, IValueConverter valueConverter, IGlobalizer globalizer = null, string tag = null)
		{
			// Only Nullable<T> passes. For example, typeof(double?) is accepted, while
			// typeof(double) or typeof(string) throws.
			if (Nullable.GetUnderlyingType(datenTyp) is null)
			{
				throw new InvalidOperationException("CommonValueTypeInfo: der angegebene Datentyp '" + datenTyp.Name + "' muss 'nullable' sein.");
			}

			DatenTyp = datenTyp;
			ValueConverter = valueConverter;
			Globalizer = globalizer;
			// The unit is read once at construction.
			GlobalizerUnit = globalizer?.Unit;
			Tag = tag;
		}

		public string TryGetConverterFormatString(Precision? precision)
		{
			if (Globalizer is null)
			{
				return null;
			}

			// int
			var tmp = Globalizer.TryGetDecimalPlaces(precision);
			if (tmp is null)
			{
				return null;
			}

			// With 2 decimal places this gives "{}{0:f2}". The leading {} escapes the braces so
			// the string can stand in XAML markup.
			return "{}{0:f" + tmp + "}";
		}

		public string DisplayName => Nullable.GetUnderlyingType(DatenTyp)?.Name + " " + Tag + ": " + ValueConverter.GetType().Name + " " + ConverterResourceParameter + " " + TryGetConverterFormatString(null);

		// returns null if the internally stored converter has no "Einheit" property
		public Enum ConverterEinheit
		{
			get
			{
				var konverterTyp = ValueConverter.GetType();
				var property = konverterTyp.GetProperty("Einheit");
				if (property is not null)
				{
					// Reflection is needed because the converter type is only known as
					// IValueConverter.
					return (Enum)property.GetValue(ValueConverter);
				}

				return null;
			}
		}

		public string ConverterName => "wpfConverters:" + ValueConverter.GetType().Name;

		public string XamlOfConverterResourceDefinition
		{
			get
			{
				// Einheit="Bar"
				return "<" + ConverterName + " x:Key='" + ConverterKey + "' " + (ConverterResourceParameter ?? string.Empty) + " />";
			}
		}

		public string GetXamlOfConverterBinding(Precision? precision)
		{
			var converterFormatString = TryGetConverterFormatString(precision);
			var converterParameter = string.IsNullOrEmpty(converterFormatString) ? string.Empty : ", ConverterParameter=" + converterFormatString + " ";
			// The result begins with a comma so it can follow a Path inside a Binding. For
			// example, key XInBar and 2 places give ", Converter={StaticResource XInBar},
			// ConverterParameter={}{0:f2}  ".
			return ", Converter={StaticResource " + ConverterKey + "}" + converterParameter + " ";
		}

		/// <summary>
		/// A converter class X with Einheit Bar gets the key "XInBar", and without Einheit just
		/// "X". The same key is used by the resource definition and the binding.
		/// </summary>
		public string ConverterKey => ConverterEinheit is null ? ValueConverter.GetType().Name ?? "" : ValueConverter.GetType().Name + "In" + ConverterEinheit;

		public string ConverterResourceParameter
		{
			get
			{
				// The integer converter is checked first, so its DefaultValue attribute is used
				// instead of any Einheit. An unset value is written as 0.
				if (ValueConverter is StringToIntegerValueConverter intConverter)
				{
					return "DefaultValue='" + intConverter.DefaultValue.GetValueOrDefault() + "'";
				}

				if (ConverterEinheit is null)
				{
					return null;
				}

				var parameter = "Einheit='" + ConverterEinheit + "'";
				return parameter;
			}
		}
	}
}
