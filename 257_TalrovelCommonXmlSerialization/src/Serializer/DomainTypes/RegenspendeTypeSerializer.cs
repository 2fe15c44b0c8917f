/*
 * Plugs Regenspende into the shared double-attribute handling of DomainTypeSerializer, writing the
 * value of InLtrProSekHa and rebuilding it through FromInLtrProSekHa.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes
{
    internal class RegenspendeTypeSerializer : DomainTypeSerializer<Regenspende>
    {
        protected override object CreateDomainType(double value)
        {
            return Regenspende.FromInLtrProSekHa(value);
        }

        protected override double GetDomainTypeValue(object domainType)
        {
            return ((Regenspende)domainType).InLtrProSekHa;
        }
    }


}
