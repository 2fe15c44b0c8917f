/*
 * Lets WPF bindings show a Temperatur as a number in Celsius or Fahrenheit, chosen by Einheit, and
 * turn typed text or a double back into a Temperatur. Convert hands the value to ConvertToDouble
 * and formats the reading with the binding culture. ConvertBack parses with that same culture and
 * calls the Temperatur factory for the same unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes.Thermodynamik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class TemperaturConverter : ValueTypeConverter, IValueConverter {
      public TemperaturEinheit Einheit { get; set; }
      #region public methods
      #region IValueConverter implementation
      public object Convert ( object value, Type targetType, object parameter, CultureInfo culture ) {
         if ( parameter != null ) {
            // parameter must be a composite format string. For example, "{0:F1} °C" turns 21.456
            // into "21.5 °C", or "21,5 °C" under de-DE. A value that is not a Temperatur yields a
            // null number, which formats as empty text.
            return string.Format( culture, (string)parameter, ConvertToDouble( value ) );
         }
         return string.Format( culture, "{0}", ConvertToDouble( value ) );
      }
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
            case TemperaturEinheit.GradCelsius:
               return Temperatur.FromGradC( number );
            case TemperaturEinheit.GradFahrenheit:
               return Temperatur.FromFahrenheit( number );
         }
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         Temperatur temp;
         if ( value is Temperatur ) {
            temp = (Temperatur)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case TemperaturEinheit.GradCelsius:
               return temp.InGradC;
            case TemperaturEinheit.GradFahrenheit:
               return temp.InFahrenheit;
         }
         // Only an Einheit that matches neither case gets here, and the exception propagates out
         // of Convert.
         throw new InvalidUnitException( "TemperaturConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
