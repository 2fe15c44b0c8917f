/*
 * Holds a list of connection paths and hands that same list out as its render paths.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class StrangDurchverbindungsErgebnis : IRenderPaths
{
    public StrangDurchverbindungsErgebnis()
    {
        this.ConnectionPaths = [];
    }

    public List<CntPathPoint> ConnectionPaths { get; set; }

    /// <summary>
    /// Returns the live list without copying it and keeps any null entries.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return this.ConnectionPaths;
    }
}
