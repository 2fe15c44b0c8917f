/*
 * Base for the unit converters: maps a domain value to a nullable double.
 */
namespace Talrovel.Common.WPF.Converters.WpfConverters;

public abstract class ValueTypeConverter
{
    public abstract double? ConvertToDouble(object value);
}
