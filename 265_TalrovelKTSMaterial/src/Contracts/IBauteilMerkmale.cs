namespace Talrovel.KTS.Material.Contracts
{
    /// <summary>
    /// Marks a KTS component whose features the product placement rules resolve into articles.
    /// Built into Talrovel.KTS, whose ThermoBox and ThermoTank carry it.
    /// </summary>
    public interface IBauteilMerkmale
    {
    }
}
