/*
 * Hooks Verhältnis into DomainTypeSerializer: its Value is written as one double attribute, and
 * reading passes the parsed number straight to the Verhältnis constructor.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes
{
    internal class VerhältnisTypeSerializer : DomainTypeSerializer<Talrovel.Common.Domaintypes.Verhältnis>
    {
        protected override object CreateDomainType(double value)
        {
            return new Common.Domaintypes.Verhältnis(value);
        }

        protected override double GetDomainTypeValue(object domainType)
        {
            return ((Common.Domaintypes.Verhältnis)domainType).Value;
        }
    }
}
