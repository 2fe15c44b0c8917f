/*
 * Volumen is written as a double in liters, through InLtr, and rebuilt from liters via FromLtr.
 */
namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie
{
    using Talrovel.Common.Domaintypes.Geometrie;
    internal class VolumenTypeSerializer : DomainTypeSerializer<Volumen>
    {

        protected override object CreateDomainType(double value) => Volumen.FromLtr(value);

        protected override double GetDomainTypeValue(object domainType) => ((Volumen)domainType).InLtr;
    }
}
