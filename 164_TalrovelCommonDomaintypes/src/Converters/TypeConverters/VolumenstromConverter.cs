/*
 * TypeConverter of Volumenstrom (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class VolumenstromConverter : DomainTypeConverter<Hydraulik.Volumenstrom>
    {
    }
}
