/*
 * Converts between Energie and the double that DomainTypeSerializer stores, reading InWattSec when
 * writing and calling FromWattSec when reading.
 */
namespace Talrovel.Common.Domaintypes
{
    using XmlSerialization.Serializer.DomainTypes;

    internal class EnergieTypeSerializer : DomainTypeSerializer<Energie>
    {
        protected override object CreateDomainType(double value) => Energie.FromWattSec(value);
        protected override double GetDomainTypeValue(object domainType) => ((Energie)domainType).InWattSec;
    }
}
