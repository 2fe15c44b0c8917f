/*
 * Returns an integer ranking for a manufacturer id given as a string.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Licensing
{
    public interface IManufacturerRankingManager
    {
        int GetRanking(string manufacturerId); 
    }
}
