/*
 * Hooks Dichte into DomainTypeSerializer: the value of InKgProM3 is written as one double
 * attribute and read back through FromKgProM3, so both directions use the matching pair.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik
{
    internal class DichteTypeSerializer : DomainTypeSerializer<Talrovel.Common.Domaintypes.Thermodynamik.Dichte>
    {
        protected override object CreateDomainType(double value)
        {
            return Talrovel.Common.Domaintypes.Thermodynamik.Dichte.FromKgProM3(value);
        }

        protected override double GetDomainTypeValue(object domainType)
        {
            return ((Common.Domaintypes.Thermodynamik.Dichte)domainType).InKgProM3;
        }
    }
}
