/*
 * Describes a product with one KvWert, two connections and a pump DatanormLink. Unlike the heater
 * interfaces, it omits IProduktMitMaximalerBetriebsTemperatur.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    public interface IKaltwasserKühler : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalemBetriebsDruck
    {
        KvWert KvWert { get; }
        IGeometrieAnschlussDaten PwcAusgang { get; }
        IGeometrieAnschlussDaten PwccEingang { get; }
        DatanormLink DatanormLinkPwccPumpe { get; }
    }
}
