/*
 * Shared contract that lets each converter reduce its domain value to a nullable double.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   #region class definition
   public abstract class ValueTypeConverter {
      public abstract double? ConvertToDouble ( object value );
   }
      #endregion
}
