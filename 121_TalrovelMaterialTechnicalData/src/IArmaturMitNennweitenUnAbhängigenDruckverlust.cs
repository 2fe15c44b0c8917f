using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// A valve product (a heating filter, 241) whose pressure loss does not depend on the nominal
    /// size; the counterpart of IArmaturMitNennweitenAbhängigenDruckverlust.
    /// </summary>
    public interface IArmaturMitNennweitenUnAbhängigenDruckverlust : IArmatur, INennweitenUnabhängigerDruckverlust, IBauteilMitZweiAnschlüssen
    {
    }
}
