/*
 * Holds one shaft result: a single path on a fixed layer, plus an end point, a direction and flags
 * set by the caller.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class SchachtAusfädelungsErgebnis : IRenderPaths
{
    public SchachtAusfädelungsErgebnis(string pipeLayer)
    {
        this.PipeLayer = pipeLayer;
    }

    public string PipeLayer { get; }
    public CntPathPoint Path { get; set; }
    public Point3d VersorgungsEndPoint { get; set; }
    public bool IsArmaturenEndPoint { get; set; }
    public CntDirection? AnbindungsDirection { get; set; }
    public bool IgnoreZirkulationsZusammenführung { get; set; }

    /// <summary>
    /// Always a one-element list. If Path was never set, that element is null, and
    /// StrangAusfädelungsErgebnis.GetAllPaths later drops it.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return [this.Path];
    }
}
