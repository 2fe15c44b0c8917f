/*
 * Converts Durchmesser values to and from a double in meters, supplying the two conversion hooks
 * of DomainTypeSerializer.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie
{
    using Talrovel.Common.Domaintypes.Geometrie;
    internal class DurchmesserTypeSerializer : DomainTypeSerializer<Durchmesser>
    {

        protected override object CreateDomainType(double value) => Durchmesser.FromMeter(value);

        protected override double GetDomainTypeValue(object domainType) => ((Durchmesser)domainType).InMeter;
    }
}
