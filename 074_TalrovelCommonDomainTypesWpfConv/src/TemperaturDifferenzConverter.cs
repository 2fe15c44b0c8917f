/*
 * Converts a TemperaturDifferenz for WPF bindings between the domain value and a number in Kelvin
 * or Fahrenheit, as chosen by Einheit. Convert goes through ConvertToDouble and formats with the
 * binding culture. ConvertBack parses text or takes a double as is, and rebuilds the difference
 * through the factory for the same unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using Talrovel.Common.Domaintypes.Thermodynamik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   using System.Windows;
   using System.Windows.Data;
   #region class definition
   public class TemperaturDifferenzConverter : ValueTypeConverter, IValueConverter {
      public TemperaturDifferenzEinheit Einheit { get; set; }
      #region public methods
      #region IValueConverter implementation
      public object Convert ( object value, Type targetType, object parameter, CultureInfo culture ) {
         if ( parameter != null ) {
            return string.Format( culture, (string)parameter, ConvertToDouble( value ) );
         }
         return string.Format( culture, "{0}", ConvertToDouble( value ) );
      }
      /// <summary>
      /// A double is used directly. Null or empty text returns null. Text that fails to parse under
      /// the culture returns DependencyProperty.UnsetValue, which tells WPF the conversion failed,
      /// so the source is not updated. A value that is neither a double nor a string fails at the
      /// string cast.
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
         switch ( Einheit ) {
            case TemperaturDifferenzEinheit.Kelvin:
               return TemperaturDifferenz.FromKelvin( number );
            case TemperaturDifferenzEinheit.Fahrenheit:
               return TemperaturDifferenz.FromFahrenheit( number );
         }
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         TemperaturDifferenz deltaT;
         if ( value is TemperaturDifferenz ) {
            deltaT = (TemperaturDifferenz)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case TemperaturDifferenzEinheit.Kelvin:
               return deltaT.InKelvin;
            case TemperaturDifferenzEinheit.Fahrenheit:
               return deltaT.InFahrenheit;
         }
         // Reached only when Einheit holds a value outside the two cases. ConvertBack returns null
         // in the same situation instead of throwing.
         throw new InvalidUnitException( "TemperaturDifferenzConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
