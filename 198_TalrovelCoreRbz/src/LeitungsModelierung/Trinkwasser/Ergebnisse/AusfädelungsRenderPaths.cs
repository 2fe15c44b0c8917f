/*
 * Collects the path points of other IRenderPaths sources into one list of its own.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class AusfädelungsRenderPaths : IRenderPaths
{
    public AusfädelungsRenderPaths()
    {
        this.Paths = [];
    }

    public List<CntPathPoint> Paths { get; set; }

    /// <summary>
    /// Copies the source's current entries into Paths. Entries that the source gains afterwards do
    /// not appear here.
    /// </summary>
    public void AddRenderPaths(IRenderPaths renderPaths)
    {
        this.Paths.AddRange(renderPaths.GetAllPaths());
    }

    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return this.Paths;
    }

    public bool HasAnyResult()
    {
        return this.GetAllPaths().Any();
    }
}
