/*
 * TypeConverter of WärmeDurchgungskoeffizientRohr (see DomainTypeConverter).
 */
namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    /// <summary>
    /// Adds no members; every conversion runs in DomainTypeConverter with
    /// WärmeDurchgungskoeffizientRohr as the type argument.
    /// </summary>
    public class WärmeDurchgungskoeffizientRohrConverter : DomainTypeConverter<Thermodynamik.WärmeDurchgungskoeffizientRohr>
    {
    }
}
