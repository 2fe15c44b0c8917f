/*
 * Flattens the paths of every floor result into one new list.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class StockwerksleitungsRenderPaths : IRenderPaths
{
    public StockwerksleitungsRenderPaths()
    {
        this.Ergebnisse = [];
    }

    public List<StockwerksleitungsErgebnis> Ergebnisse { get; set; }

    /// <summary>
    /// Because each result requires its EinzelanschlussPathts, a single unassigned result makes
    /// this throw.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return this.Ergebnisse.SelectMany(r => r.GetAllPaths()).ToList();
    }
}
