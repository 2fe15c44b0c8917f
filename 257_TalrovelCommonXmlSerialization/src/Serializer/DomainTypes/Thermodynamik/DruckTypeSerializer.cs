/*
 * Hooks Druck into DomainTypeSerializer: the value of InBar is written as one double attribute and
 * rebuilt through FromBar when read, so both directions use the same pair.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik
{
    internal class DruckTypeSerializer : DomainTypeSerializer<Talrovel.Common.Domaintypes.Thermodynamik.Druck>
    {
        protected override object CreateDomainType(double value)
        {
            return Talrovel.Common.Domaintypes.Thermodynamik.Druck.FromBar(value);
        }

        protected override double GetDomainTypeValue(object domainType)
        {
            return ((Common.Domaintypes.Thermodynamik.Druck)domainType).InBar;
        }
    }
}
