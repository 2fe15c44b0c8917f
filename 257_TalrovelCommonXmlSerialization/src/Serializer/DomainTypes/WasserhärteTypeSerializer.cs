/*
 * Hooks Wasserhärte into DomainTypeSerializer, so it is written as a single double attribute
 * holding InGradDeutscherHärte and read back through the matching FromGradDeutscherHärte.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes
{
    internal class WasserhärteTypeSerializer : DomainTypeSerializer<Talrovel.Common.Domaintypes.Wasserhärte>
    {
        protected override object CreateDomainType(double value)
        {
            return Common.Domaintypes.Wasserhärte.FromGradDeutscherHärte(value);
        }

        protected override double GetDomainTypeValue(object domainType)
        {
            return ((Common.Domaintypes.Wasserhärte)domainType).InGradDeutscherHärte;
        }
    }
}
