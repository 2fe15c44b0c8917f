/*
 * TypeConverter of Fläche (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class FlächeConverter : DomainTypeConverter<Geometrie.Fläche>
    {
    }
}
