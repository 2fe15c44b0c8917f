/*
 * Declares read-only heater data on top of the shared product interfaces: connection geometry for
 * PwcEingang and PwhAusgang, one fixed DruckVerlust and an INennweitenUnabhängigerDruckverlust
 * object for Schaltdruckdifferenz.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    public interface IDurchlaufErhitzer : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IProduktMitInhalt
    {
        DruckVerlust DruckVerlust { get; }
        IGeometrieAnschlussDaten PwcEingang { get; }
        IGeometrieAnschlussDaten PwhAusgang { get; }
        INennweitenUnabhängigerDruckverlust Schaltdruckdifferenz { get; }
    }
}
