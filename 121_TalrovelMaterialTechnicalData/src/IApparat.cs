namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// An apparatus (meter, filter, ...) with a pressure loss independent of the pipe size.
    /// </summary>
    public interface IApparat : IArmatur, INennweitenUnabhängigerDruckverlust
    {
    }
}
