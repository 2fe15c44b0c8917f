/*
 * Converts between Leistung and the double that DomainTypeSerializer stores, reading InWatt when
 * writing and calling FromWatt when reading.
 */
namespace Talrovel.Common.Domaintypes
{
    using XmlSerialization.Serializer.DomainTypes;

    internal class LeistungTypeSerializer : DomainTypeSerializer<Leistung>
    {
        protected override object CreateDomainType(double value) => Leistung.FromWatt(value);
        protected override double GetDomainTypeValue(object domainType) => ((Leistung)domainType).InWatt;
    }
}
