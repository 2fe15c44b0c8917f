namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// An apparatus (meter, filter, ...) with a pressure loss independent of the pipe size.
    /// </summary>
    public partial interface IApparat : IArmatur, INennweitenUnabhängigerDruckverlust
    {
    }
}
