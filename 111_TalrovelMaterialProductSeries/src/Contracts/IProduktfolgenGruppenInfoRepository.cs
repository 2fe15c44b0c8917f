/*
 * Per-group lookup of display name and sort order; the XML implementation returns null for an
 * unknown id.
 */
namespace Talrovel.Material.ProductSeries.Contracts
{
    public interface IProduktfolgenGruppenInfoRepository
    {
        string TryGetDisplayname(string produktFolgenGruppenId);
        int? TryGetOrder(string produktFolgenGruppenId);
    }
}
