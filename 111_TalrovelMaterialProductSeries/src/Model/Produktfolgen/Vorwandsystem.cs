/*
 * Maps a Vorwandsystem Id to the Produktfolge string that TryGetDefaultProduktfolgeVorwandsystem
 * returns.
 */
namespace Talrovel.Material.ProductSeries.Model.Produktfolgen
{
    public class Vorwandsystem
    {
        public string Id { get; set; }
        public string Produktfolge { get; set; }
    }
}
