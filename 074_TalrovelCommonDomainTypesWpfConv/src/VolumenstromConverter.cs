/*
 * Converts a Volumenstrom between the domain type and a plain number in one of ten flow units for
 * WPF bindings. Einheit selects the unit for both directions and starts as LtrProMin, so a
 * converter declared without setting it works in litres per minute. Convert formats the number
 * from ConvertToDouble with the binding culture. ConvertBack reads a double or culture-parsed text
 * and builds the Volumenstrom through the factory for the same unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class VolumenstromConverter : ValueTypeConverter, IValueConverter {
      public VolumenstromEinheit Einheit { get; set; }
      #region constructor
      /// <summary>
      /// Because the default is set here, XAML only needs to set Einheit when another unit is
      /// wanted.
      /// </summary>
      public VolumenstromConverter() {
         Einheit = VolumenstromEinheit.LtrProMin;
      }
      #endregion
      #region public methods
      #region IValueConverter implementation
      /// <summary>
      /// A parameter that is not a string fails at the cast. A string parameter is used as a
      /// composite format with ConvertToDouble's result as {0}; for example, "{0:N0} l/min" with
      /// 1234.6 gives "1,235 l/min" under en-US.
      /// </summary>
      public object Convert ( object value, Type targetType, object parameter, CultureInfo culture ) {
         if ( parameter != null ) {
            return string.Format( culture, (string)parameter, ConvertToDouble( value ) );
         }
         return string.Format( culture, "{0}", ConvertToDouble( value ) );
      }
      /// <summary>
      /// Null or empty text gives null. Unparsable text gives DependencyProperty.UnsetValue, so WPF
      /// leaves the source value unchanged.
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
            case VolumenstromEinheit.LtrProH:
               return Volumenstrom.FromLtrProH( number );
            case VolumenstromEinheit.LtrProMin:
               return Volumenstrom.FromLtrProMin( number );
            case VolumenstromEinheit.M3ProH:
               return Volumenstrom.FromM3ProH( number );
            case VolumenstromEinheit.LtrProS:
               return Volumenstrom.FromLtrProSek( number );
            case VolumenstromEinheit.IGallonsProSec:
               return Volumenstrom.FromImperialGallonsPerSec( number );
            case VolumenstromEinheit.IGallonsProMin:
               return Volumenstrom.FromImperialGallonsPerMin( number );
            case VolumenstromEinheit.IGallonsProH:
               return Volumenstrom.FromImperialGallonsPerH( number );
            case VolumenstromEinheit.UsGallonsProSec:
               return Volumenstrom.FromUsGallonsPerSec( number );
            case VolumenstromEinheit.UsGallonsProMin:
               return Volumenstrom.FromUsGallonsPerMin( number );
            case VolumenstromEinheit.UsGallonsProH:
               return Volumenstrom.FromUsGallonsPerH( number );
         }
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         // A null value ends here with null, the same result the type test below gives for any
         // other value that is not a Volumenstrom.
         if ( value == null ) {
            return null;
         }
         Volumenstrom vs;
         if ( value is Volumenstrom ) {
            vs = (Volumenstrom)value;
         }
         else {
            return null;
         }
         // Each unit maps to the matching In property of the Volumenstrom, and these ten cases are
         // the same Einheit members that ConvertBack handles.
         switch ( Einheit ) {
            case VolumenstromEinheit.LtrProMin:
               return vs.InLtrProMin;
            case VolumenstromEinheit.LtrProH:
               return vs.InLtrProH;
            case VolumenstromEinheit.M3ProH:
               return vs.InM3ProH;
            case VolumenstromEinheit.LtrProS:
               return vs.InLtrProSek;
            case VolumenstromEinheit.IGallonsProSec:
               return vs.InImperialGallonsPerSec;
            case VolumenstromEinheit.IGallonsProMin:
               return vs.InImperialGallonsPerMin;
            case VolumenstromEinheit.IGallonsProH:
               return vs.InImperialGallonsPerH;
            case VolumenstromEinheit.UsGallonsProSec:
               return vs.InUsGallonsPerSec;
            case VolumenstromEinheit.UsGallonsProMin:
               return vs.InUsGallonsPerMin;
            case VolumenstromEinheit.UsGallonsProH:
               return vs.InUsGallonsPerH;
         }
         throw new InvalidUnitException( "VolumenstromConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
