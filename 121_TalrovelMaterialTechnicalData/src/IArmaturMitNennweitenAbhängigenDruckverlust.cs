namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// A valve whose pressure loss counts as a zeta value of the pipe it sits in.
    /// </summary>
    public interface IArmaturMitNennweitenAbhängigenDruckverlust : IArmatur, INennweitenAbhängigerDruckverlust
    {
    }
}
