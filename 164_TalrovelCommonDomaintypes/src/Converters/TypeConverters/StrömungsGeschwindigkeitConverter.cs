/*
 * TypeConverter of StrömungsGeschwindigkeit (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class StrömungsGeschwindigkeitConverter : DomainTypeConverter<Hydraulik.StrömungsGeschwindigkeit>
    {
    }
}
