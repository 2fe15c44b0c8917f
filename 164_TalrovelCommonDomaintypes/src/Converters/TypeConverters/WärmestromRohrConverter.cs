/*
 * TypeConverter of WärmestromRohr (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class WärmestromRohrConverter : DomainTypeConverter<Thermodynamik.WärmestromRohr>
    {
    }
}
