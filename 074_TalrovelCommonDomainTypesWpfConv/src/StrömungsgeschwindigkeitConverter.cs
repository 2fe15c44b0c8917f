/*
 * Converts between a StrömungsGeschwindigkeit and its text in the unit chosen by Einheit: meters,
 * feet or yards per second. The constructor sets the default to meters per second. Convert formats
 * the number from ConvertToDouble with the binding culture, using the parameter as a composite
 * format string when one is given. ConvertBack parses the text, or takes a double as is, and
 * builds the value through the factory for the same unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class StrömungsgeschwindigkeitConverter : ValueTypeConverter, IValueConverter {
      public StrömungsgeschwindigkeitEinheit Einheit { get; set; }
      #region constructor
      public StrömungsgeschwindigkeitConverter() {
         Einheit = StrömungsgeschwindigkeitEinheit.MeterProSec;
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
            // Empty text gives null. Text that fails NumberStyles.Float parsing under the binding
            // culture gives UnsetValue, which WPF treats as no value, so the source keeps its
            // previous value.
            if ( string.IsNullOrEmpty( valueToConvert ) ) {
               return null;
            }
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         switch ( Einheit ) {
            case StrömungsgeschwindigkeitEinheit.MeterProSec:
               return StrömungsGeschwindigkeit.FromMeterProSec( number );
            case StrömungsgeschwindigkeitEinheit.FeetProSec:
               return StrömungsGeschwindigkeit.FromFeetPerSec( number );
            case StrömungsgeschwindigkeitEinheit.YardProSec:
               return StrömungsGeschwindigkeit.FromYardPerSec( number );
         }
         // Reached only for an Einheit with no case above. For the same unit, ConvertToDouble
         // throws InvalidUnitException instead of returning null.
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         // Anything that is not a StrömungsGeschwindigkeit, null included, gives null, which
         // Convert formats as an empty string.
         if ( !( value is StrömungsGeschwindigkeit ) ) {
            return null;
         }
         StrömungsGeschwindigkeit t = (StrömungsGeschwindigkeit)value;
         switch ( Einheit ) {
            case StrömungsgeschwindigkeitEinheit.MeterProSec:
               return t.InMeterProSec;
            case StrömungsgeschwindigkeitEinheit.FeetProSec:
               return t.InFeetPerSec;
            case StrömungsgeschwindigkeitEinheit.YardProSec:
               return t.InYardPerSec;

         }
         throw new InvalidUnitException( "StrömungsgeschwindigkeitConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
