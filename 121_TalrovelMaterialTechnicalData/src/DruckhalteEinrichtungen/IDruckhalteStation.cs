using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.DruckhalteEinrichtungen
{
    /// <summary>
    /// Stellt eine Druckhaltestation dar, welche sowohl aus einem Steuergerät, als auch einem Membrangefäß besteht.
    /// </summary>
    public interface IDruckhalteStation : IProduktMitAnschlüssen, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        /// <summary>
        /// Ab welcher minimalen Leistung des zugeordneten Wärmeerzeugers ist der Einbau dieser Druckhaltestation vorgesehen?
        /// </summary>
        Leistung MinimalAbzusicherndeWärmeerzeugerLeistung { get; }
        /// <summary>
        /// Bis zu welcher maximalen Leistung des zugeordneten Wärmeerzeugers ist der Einbau dieser Druckhaltestation vorgesehen?
        /// </summary>
        Leistung MaximalAbzusicherndeWärmeerzeugerLeistung { get; }

        /// <summary>
        /// Connection geometry of the station; the two power limits above bound the heat-generator
        /// output this station is meant for.
        /// </summary>
        IGeometrieAnschlussDaten AnschlussDaten { get; }
    }
}
