/*
 * TypeConverter of Wärmeleitfähigkeit (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class WärmeleitfähigkeitConverter : DomainTypeConverter<Thermodynamik.Wärmeleitfähigkeit>
    {
    }
}
