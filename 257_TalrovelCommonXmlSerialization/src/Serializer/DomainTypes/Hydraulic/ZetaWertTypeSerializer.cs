/*
 * ZetaWert wraps a bare double: it is rebuilt through its constructor and written out as its Value
 * property.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    internal class ZetaWertTypeSerializer : DomainTypeSerializer<ZetaWert>
    {
        protected override object CreateDomainType(double value) => new ZetaWert(value);

        protected override double GetDomainTypeValue(object domainType) => ((ZetaWert)domainType).Value;
    }
}
