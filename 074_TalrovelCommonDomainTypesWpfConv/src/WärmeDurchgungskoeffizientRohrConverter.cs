/*
 * Converts between a WärmeDurchgungskoeffizientRohr and its text in watts per meter and kelvin or
 * in BtuProHFtF, as chosen by Einheit. The constructor sets the default to WattProMeterKelvin.
 * Convert formats the number from ConvertToDouble with the binding culture, using the parameter as
 * a format string when given. ConvertBack takes a double as is or parses the text and builds the
 * value in the same unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes.Thermodynamik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class WärmeDurchgungskoeffizientRohrConverter : ValueTypeConverter, IValueConverter {
      public WärmeDurchgungskoeffizientRohrEinheit Einheit { get; set; }
      #region constructor
      public WärmeDurchgungskoeffizientRohrConverter() {
         Einheit = WärmeDurchgungskoeffizientRohrEinheit.WattProMeterKelvin;
      }
      #endregion
      #region public methods
      #region IValueConverter implementation
      public object Convert ( object value, Type targetType, object parameter, CultureInfo culture ) {
         if ( parameter != null ) {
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
               // Empty text gives null. Unparsable text, such as one with a thousands separator
               // under NumberStyles.Float, gives UnsetValue, so the source is not updated.
               return null;
            }
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         switch ( Einheit ) {
            case WärmeDurchgungskoeffizientRohrEinheit.WattProMeterKelvin:
               return WärmeDurchgungskoeffizientRohr.FromWattProMeterUndKelvin( number );
            case WärmeDurchgungskoeffizientRohrEinheit.BtuProHFtF:
               return WärmeDurchgungskoeffizientRohr.FromBtuProHFtF( number );
         }
         // Reached only for an Einheit not handled above; ConvertToDouble throws
         // InvalidUnitException for such a unit instead.
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         // The nullable local always holds a value once the type test has passed, so the .Value
         // reads below find one. A value of another type returns null first.
         WärmeDurchgungskoeffizientRohr? k;
         if ( value is WärmeDurchgungskoeffizientRohr ) {
            k = (WärmeDurchgungskoeffizientRohr)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case WärmeDurchgungskoeffizientRohrEinheit.WattProMeterKelvin:
               return k.Value.InWattProMeterKelvin;
            case WärmeDurchgungskoeffizientRohrEinheit.BtuProHFtF:
               return k.Value.InBtuProHFtF;
         }
         // Reached for an Einheit with no case, which Convert then passes on as an exception
         // during binding.
         throw new InvalidUnitException( "WärmeDurchgungskoeffizientRohrConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
