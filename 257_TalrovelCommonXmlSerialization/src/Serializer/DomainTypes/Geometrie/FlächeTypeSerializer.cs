/*
 * Converts Fläche values to a double in square meters and back, so both overrides must keep this
 * same unit.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie
{
    using Talrovel.Common.Domaintypes.Geometrie;
    internal class FlächeTypeSerializer : DomainTypeSerializer<Fläche>
    {

        protected override object CreateDomainType(double value) => Fläche.FromM2(value);

        protected override double GetDomainTypeValue(object domainType) => ((Fläche)domainType).InM2;
    }
}
