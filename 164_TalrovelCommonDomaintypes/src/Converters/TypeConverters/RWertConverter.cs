/*
 * TypeConverter of RWert (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class RWertConverter : DomainTypeConverter<Hydraulik.RWert>
    {
    }
}
