/*
 * TypeConverter of TemperaturDifferenz (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class TemperaturDifferenzConverter : DomainTypeConverter<Thermodynamik.TemperaturDifferenz>
    {
    }
}
