/*
 * TypeConverter of Temperatur (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class TemperaturConverter : DomainTypeConverter<Thermodynamik.Temperatur>
    {
    }
}
