/*
 * Passes a ZetaWert through WPF bindings as a formatted number and rebuilds it from entered text
 * or a double. Unlike the unit converters, it has no Einheit, so no unit choice is involved in
 * either direction.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using Talrovel.Common.Domaintypes.Hydraulik;
   using System.Windows;
   using System.Windows.Data;
   #region class definition
   public class ZetaValueConverter : ValueTypeConverter, IValueConverter {
      #region public methods
      #region IValueConverter implementation
      public object Convert ( object value, Type targetType, object parameter, CultureInfo culture ) {
         if ( parameter != null ) {
            return string.Format( culture, (string)parameter, ConvertToDouble( value ) );
         }
         return string.Format( culture, "{0}", ConvertToDouble( value ) );
      }
      /// <summary>
      /// Empty text gives null and unparsable text gives DependencyProperty.UnsetValue. Otherwise
      /// the parsed number is handed straight to the ZetaWert constructor.
      /// </summary>
      public object ConvertBack ( object value, Type targetType, object parameter, CultureInfo culture ) {
         double number;
         if ( value is double ) {
            number = (double)value;
         }
         else {
            string valueToConvert = (string)value;
            if ( string.IsNullOrEmpty( valueToConvert ) ) {
               return null;
            }
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         return new ZetaWert( number );
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         ZetaWert? z;
         if ( value is ZetaWert ) {
            z = (ZetaWert)value;
         }
         else {
            return null;
         }
         // The first Value unwraps the nullable, and the second reads the ZetaWert's own Value
         // member.
         return z.Value.Value;
      }
      #endregion
   }
   #endregion
}
