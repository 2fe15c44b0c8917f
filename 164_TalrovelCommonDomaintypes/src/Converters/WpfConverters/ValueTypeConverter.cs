/*
 * Common base whose ConvertToDouble reduces a domain value to double?.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public abstract class ValueTypeConverter
    {
        public abstract double? ConvertToDouble(object value);
    }
}
