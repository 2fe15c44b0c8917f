/*
 * Converts between Masse and the double that DomainTypeSerializer stores, reading
 * InSiBasisEinheiten when writing and passing the number to Masse's constructor when reading.
 */
namespace Talrovel.Common.Domaintypes
{
    using XmlSerialization.Serializer.DomainTypes;

    internal class MasseTypeSerializer : DomainTypeSerializer<Masse>
    {
        protected override object CreateDomainType(double value) => new Masse(value);
        protected override double GetDomainTypeValue(object domainType) => ((Masse)domainType).InSiBasisEinheiten;
    }
}
