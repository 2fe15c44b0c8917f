using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Einrichtung zum Messen von Wassermengen
    /// </summary>
    public interface IMessZähleinrichtung : IApparat, ITrinkwasserArmatur, INennweitenUnabhängigerDruckverlust
    {
        /// <summary>
        /// Nenndruchverlust der Zählereinrichtung
        /// </summary>
        DruckVerlust? NennDruckverlust { get; }
        
        /// <summary>
        /// Nenndurchfluss der Zähleinrichtung
        /// </summary>
        Volumenstrom? NennVolumenstrom { get ;}
    }
}
