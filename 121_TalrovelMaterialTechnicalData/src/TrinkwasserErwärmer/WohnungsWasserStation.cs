/*
 * Defines the five-port connection set that IThermoStation and IWohnungsWasserÜbergabeStation
 * build on. It also defines a variant that adds one KvWert and a pressure-loss object.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    public interface IWohnungsWasserStation : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        IGeometrieAnschlussDaten PwcEingang { get; }
        IGeometrieAnschlussDaten PwhAusgang { get; }
        IGeometrieAnschlussDaten PwhcEingang { get; }
        IGeometrieAnschlussDaten VorlaufAnschluss { get; }
        IGeometrieAnschlussDaten RücklaufAnschluss { get; }
    }

    public interface IWohnungsWasserStationMitKvsWert : IWohnungsWasserStation
    {
        /// <summary>
        /// This is a ready-made property, whereas IWohnungsWasserÜbergabeStation builds its
        /// pressure-loss object from a KvWert passed in.
        /// </summary>
        INennweitenUnabhängigerDruckverlust DruckverlustÜberKvWert { get; }
        KvWert KvWert { get; }
    }
}
