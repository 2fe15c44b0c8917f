/*
 * Converts between a Wärmeleitfähigkeit and its text in one of three units chosen by Einheit:
 * watts per meter and kelvin, BtuProHFtF or BtuInProHFt2F. The constructor sets the default to
 * WattProMeterKelvin. Convert formats the number from ConvertToDouble with the binding culture and
 * the optional format parameter. ConvertBack takes a double or parses the text and builds a
 * Wärmeleitfähigkeit in the same unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes.Thermodynamik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class WärmeleitfähigkeitConverter : ValueTypeConverter, IValueConverter {
      public WärmeleitfähigkeitEinheit Einheit { get; set; }
      #region constructor
      public WärmeleitfähigkeitConverter() {
         Einheit = WärmeleitfähigkeitEinheit.WattProMeterKelvin;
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
               // culture gives UnsetValue, which WPF treats as no value, so the source keeps its
               // value.
               return null;
            }
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         switch ( Einheit ) {
            case WärmeleitfähigkeitEinheit.WattProMeterKelvin:
               return Wärmeleitfähigkeit.FromWattProMeterUndKelvin( number );
            case WärmeleitfähigkeitEinheit.BtuProHFtF:
               return Wärmeleitfähigkeit.FromBtuProHFtF( number );
            case WärmeleitfähigkeitEinheit.BtuInProHFt2F:
               return Wärmeleitfähigkeit.FromBtuInProHFt2F( number );
         }
         // Reached only for an Einheit without a case above. ConvertToDouble throws
         // InvalidUnitException for that unit rather than returning null.
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         // Only a Wärmeleitfähigkeit is read; any other value, null included, returns null and so
         // becomes an empty string in Convert.
         Wärmeleitfähigkeit? k;
         if ( value is Wärmeleitfähigkeit ) {
            k = (Wärmeleitfähigkeit)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case WärmeleitfähigkeitEinheit.WattProMeterKelvin:
               return k.Value.InWattProMeterKelvin;
            case WärmeleitfähigkeitEinheit.BtuProHFtF:
               return k.Value.InBtuProHFtF;
            case WärmeleitfähigkeitEinheit.BtuInProHFt2F:
               return k.Value.InBtuInProHFt2F;
         }
         throw new InvalidUnitException( "WärmeleitfähigkeitConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
