/*
 * TypeConverter of Verhältnis (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class VerhältnisConverter : DomainTypeConverter<Verhältnis>
    {
    }
}
