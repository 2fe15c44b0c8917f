/*
 * Winkel is stored as a double in degrees; FromGrad and InGrad stay paired so angles round-trip
 * unchanged.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie
{
    using Talrovel.Common.Domaintypes.Geometrie;
    internal class WinkelTypeSerializer : DomainTypeSerializer<Winkel>
    {
        protected override object CreateDomainType(double value) => Winkel.FromGrad(value);

        protected override double GetDomainTypeValue(object domainType) => ((Winkel)domainType).InGrad;
    }
}
