/*
 * TypeConverter of Wasserhärte (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class WasserhärteConverter : DomainTypeConverter<Wasserhärte>
    {
    }
}
