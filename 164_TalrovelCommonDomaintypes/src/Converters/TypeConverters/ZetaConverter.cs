/*
 * TypeConverter of ZetaWert (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class ZetaConverter : DomainTypeConverter<Hydraulik.ZetaWert>
    {
    }
}
