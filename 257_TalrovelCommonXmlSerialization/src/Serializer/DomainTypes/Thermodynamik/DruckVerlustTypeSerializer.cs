/*
 * Hooks DruckVerlust into DomainTypeSerializer as a type separate from Druck: InBar is written as
 * one double attribute and FromBar rebuilds it when the attribute is read.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik
{
    internal class DruckVerlustTypeSerializer : DomainTypeSerializer<Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust>
    {
        protected override object CreateDomainType(double value)
        {
            return Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust.FromBar(value);
        }

        protected override double GetDomainTypeValue(object domainType)
        {
            return ((Common.Domaintypes.Thermodynamik.DruckVerlust)domainType).InBar;
        }
    }
}
