/*
 * TypeConverter of Leistung (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class LeistungsConverter : DomainTypeConverter<Leistung>
    {
    }
}
