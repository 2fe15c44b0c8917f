/*
 * TypeConverter of Länge (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class LängeConverter : DomainTypeConverter<Geometrie.Länge>
    {
    }
}
