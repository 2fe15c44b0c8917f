/*
 * Converts between a Verhältnis and its text in the unit chosen by Einheit. Convert formats the
 * number from ConvertToDouble with the binding culture and the optional format parameter.
 * ConvertBack parses the text, or takes a double as is, and builds a Verhältnis for the same unit.
 * No constructor sets Einheit, so it keeps the enum's zero value until the binding sets it.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.Domaintypes;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class VerhältnisConverter : ValueTypeConverter, IValueConverter {
      public VerhältnisEinheit Einheit { get; set; }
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
               return null;
            }
            // A parse failure under NumberStyles.Float, for example a thousands separator, returns
            // UnsetValue, so WPF does not write to the source. Empty text above instead gives
            // null.
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         switch ( Einheit ) {
            case VerhältnisEinheit.Prozent:
            // Centimeters per meter equal percent, so both units share one conversion: an input of
            // 2 with CmProM becomes Verhältnis.FromProzent(2), the same as 2 with Prozent.
            case VerhältnisEinheit.CmProM:
               return Verhältnis.FromProzent( number );
            case VerhältnisEinheit.InProFt:
               return Verhältnis.FromInchPerFeet( number );
            case VerhältnisEinheit.Promille:
               return Verhältnis.FromPromille( number );
            case VerhältnisEinheit.Wert:
               // Wert takes the number as the raw Verhältnis value, with no unit scaling.
               return new Verhältnis( number );
         }
         return null;
      }
      #endregion
      /// <summary>
      /// Only a Verhältnis is read; any other value, null included, gives null and so an empty
      /// string in Convert. An Einheit without a case throws InvalidUnitException, whereas
      /// ConvertBack returns null for it.
      /// </summary>
      public override double? ConvertToDouble ( object value ) {
         Verhältnis? verh;
         if ( value is Verhältnis ) {
            verh = (Verhältnis)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case VerhältnisEinheit.Prozent:
            case VerhältnisEinheit.CmProM:
               return verh.Value.InProzent;
            case VerhältnisEinheit.InProFt:
               return verh.Value.InInchPerFeet;
            case VerhältnisEinheit.Promille:
               return verh.Value.InPromille;
            case VerhältnisEinheit.Wert:
               return verh.Value.Value;
         }
         throw new InvalidUnitException( "VerhältnisConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
