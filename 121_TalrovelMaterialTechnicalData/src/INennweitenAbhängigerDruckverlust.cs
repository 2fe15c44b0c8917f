namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// A pressure loss that the network turns into a zeta value for the nominal size of its pipe.
    /// </summary>
    public interface INennweitenAbhängigerDruckverlust : IBerechneDruckverlustAble
    {
    }
}
