/*
 * Converts between a Wasserhärte and its text in degrees of German, English or French hardness, as
 * chosen by Einheit. Convert formats the number from ConvertToDouble with the binding culture and
 * the optional format parameter. ConvertBack parses text or takes a double and builds a
 * Wasserhärte for the same unit. Einheit is not set in a constructor, so it holds the enum's zero
 * value until set.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using Talrovel.Common.Domaintypes;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   #region class definition
   public class WasserhärteConverter : ValueTypeConverter, IValueConverter {
      public WasserhärteEinheit Einheit { get; set; }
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
               // Empty text gives null. Text that NumberStyles.Float cannot parse under the
               // binding culture gives UnsetValue, so WPF leaves the source as it was.
               return null;
            }
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         switch ( Einheit ) {
            case WasserhärteEinheit.InDH:
               return Wasserhärte.FromGradDeutscherHärte( number );
            case WasserhärteEinheit.InEH:
               return Wasserhärte.FromGradEnglischerHärte( number );
            case WasserhärteEinheit.InFH:
               return Wasserhärte.FromGradFranzösicherHärte( number );
         }
         // An Einheit with no case returns null here but makes ConvertToDouble throw
         // InvalidUnitException.
         return null;
      }
      #endregion
      /// <summary>
      /// Any value that is not a Wasserhärte, including null, gives null, which Convert writes as
      /// an empty string.
      /// </summary>
      public override double? ConvertToDouble ( object value ) {
         Wasserhärte wH;
         if ( value is Wasserhärte ) {
            wH = (Wasserhärte)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case WasserhärteEinheit.InDH:
               return wH.InGradDeutscherHärte;
            case WasserhärteEinheit.InEH:
               return wH.InGradEnglischerHärte;
            case WasserhärteEinheit.InFH:
               return wH.InGradFranzösischeHärte;
         }
         throw new InvalidUnitException( "WasserhärteConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
