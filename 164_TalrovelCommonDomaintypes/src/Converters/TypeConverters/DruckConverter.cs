/*
 * TypeConverter of Druck (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class DruckConverter : DomainTypeConverter<Thermodynamik.Druck>
    {
    }
}
