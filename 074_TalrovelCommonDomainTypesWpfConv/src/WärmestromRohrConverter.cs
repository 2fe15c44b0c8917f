/*
 * Converts between a WärmestromRohr and its text in watts per meter or in BtuProHFt, as chosen by
 * Einheit. The constructor sets the default to WattProMeter. Convert formats the number from
 * ConvertToDouble with the binding culture, using the parameter as a format string when given.
 * ConvertBack takes a double as is or parses the text and builds a WärmestromRohr in the same
 * unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes.Thermodynamik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class WärmestromRohrConverter : ValueTypeConverter, IValueConverter {
      public WärmestromRohrEinheit Einheit { get; set; }
      #region constructor
      public WärmestromRohrConverter() {
         Einheit = WärmestromRohrEinheit.WattProMeter;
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
               // Empty text gives null. Text that fails NumberStyles.Float parsing under the
               // culture gives UnsetValue, so WPF does not write to the source.
               return null;
            }
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         switch ( Einheit ) {
            case WärmestromRohrEinheit.WattProMeter:
               return WärmestromRohr.FromWProMeter( number );
            case WärmestromRohrEinheit.BtuProHFt:
               return WärmestromRohr.FromBtuProHandFeet( number );
         }
         // Reached only for an Einheit with no case above, while ConvertToDouble throws
         // InvalidUnitException for such a unit.
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         // A value that is not a WärmestromRohr, null included, returns null, which Convert writes
         // as an empty string.
         WärmestromRohr? w;
         if ( value is WärmestromRohr ) {
            w = (WärmestromRohr)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case WärmestromRohrEinheit.WattProMeter:
               return w.Value.InWattProMeter;
            case WärmestromRohrEinheit.BtuProHFt:
               return w.Value.InBtuProHandM;
         }
         throw new InvalidUnitException( "WärmestromRohrConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
