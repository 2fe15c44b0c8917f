namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    ///     Produkt, das als Nennweite angegeben werden kann oder eine bestimmte angibt
    /// </summary>
    public interface IArmaturMitNennweite
    {
        /// <summary>Nennweite des Produktes. DN{Nennweite} Pflicht</summary>
        int Nennweite { get; }
    }
}
