/*
 * TypeConverter of DruckVerlust (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public class DruckVerlustConverter : DomainTypeConverter<Thermodynamik.DruckVerlust>
    {
    }
}
