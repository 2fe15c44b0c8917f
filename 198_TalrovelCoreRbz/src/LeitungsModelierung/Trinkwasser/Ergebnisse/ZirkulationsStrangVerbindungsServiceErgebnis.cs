/*
 * Holds a list of path points and returns that same list as its render paths.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class ZirkulationsStrangVerbindungsServiceErgebnis : IRenderPaths
{
    public ZirkulationsStrangVerbindungsServiceErgebnis()
    {
        this.Paths = [];
    }

    public List<CntPathPoint> Paths { get; set; }

    /// <summary>
    /// Returns the live list, unfiltered and uncopied, so callers that modify it change Paths.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return this.Paths;
    }
}
