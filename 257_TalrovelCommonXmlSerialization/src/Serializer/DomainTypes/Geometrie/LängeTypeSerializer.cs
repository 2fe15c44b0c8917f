/*
 * Converts Länge values to and from a double in meters; both overrides must use the same unit to
 * round-trip.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie
{
    using Talrovel.Common.Domaintypes.Geometrie;
    internal class LängeTypeSerializer : DomainTypeSerializer<Länge>
    {
        protected override object CreateDomainType(double value) => Länge.FromMeter(value);

        protected override double GetDomainTypeValue(object domainType) => ((Länge)domainType).InMeter;
    }
}
