using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Über allen Rohrleitungsbauteilen liegendes Interface
    /// </summary>
    public interface IRohrSystemProdukt : IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        /// <summary>
        /// Gibt an welches Formteil ein Rohr hat z.b. T-Stück
        /// </summary>
        string Formteil { get; }

        /// <summary>
        /// Gibt das Rohrsystem des Rohres an z.b. Edelstahl 
        /// </summary>
        string Rohrsystem { get; }

        /// <summary>
        /// Gibt die Rohrszauanwendung an z.b. Trinkwasser etc.
        /// </summary>
        AnwendungsBereich? AnwendungsBereich {get;}

        /// <summary>
        /// Gibt die Einsatzbereiche an
        /// </summary>
        EinsatzBereich29[] EinsatzBereiche {get;}
    }
}
