namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// A pressure loss that depends on the flow alone, not on the nominal size of the pipe.
    /// </summary>
    public interface INennweitenUnabhängigerDruckverlust : IBerechneDruckverlustAble
    {
    }
}
