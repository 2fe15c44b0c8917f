/*
 * Exposes a copy of the connection paths of one StrangDurchverbindungsErgebnis.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class StrangDurchverbindungsRenderPaths : IRenderPaths
{
    public StrangDurchverbindungsErgebnis Ergebnis { get; set; }

    /// <summary>
    /// Ergebnis has no default, so it must be set first. ToList returns a copy, so changes to the
    /// result leave Ergebnis untouched.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return this.Ergebnis.ConnectionPaths.ToList();
    }
}
