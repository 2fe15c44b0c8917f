using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData.DruckhalteEinrichtungen
{
    /// <summary>
    ///  Membran-Ausdehnungsgefäß
    /// </summary>
    public interface IMembranAusdehnungsGefäß : IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IEndständigesHeizungsBauteil, IProduktMitAnschlüssen, IArmaturMitNennweite
    {
        /// <summary>
        ///  Maximale zulässiger Betriebsdruck
        /// </summary>
        Druck MaximalzulässigerBetriebsdruck { get; }

        /// <summary>
        ///  Nenninhalt des Membran-Ausdehnungsgefäßes
        /// </summary>
        Volumen NennInhalt { get; }

        /// <summary>
        ///  Werksseitiger Vordruck
        /// </summary>
        Druck WerksseitigerVorDruck { get; }
    }
}
