/*
 * Combines a riser's shaft results with extra connection paths. The Add methods append to the two
 * lists in place. GetAllPaths lists the shaft paths first and then the connection paths, dropping
 * nulls, so a shaft result without a Path contributes nothing.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class StrangAusfädelungsErgebnis : IRenderPaths
{
    public StrangAusfädelungsErgebnis()
    {
        this.AusfädelungsConnectionPaths = [];
        this.SchachtAusfädelungsErgebnisse = [];
    }

    public List<SchachtAusfädelungsErgebnis> SchachtAusfädelungsErgebnisse { get; set; }

    public List<CntPathPoint> AusfädelungsConnectionPaths { get; set; }

    public List<CntPathPoint> GetAllPaths()
    {
        var returnList = new List<CntPathPoint>();
        returnList.AddRange(this.SchachtAusfädelungsErgebnisse.SelectMany(s => s.GetAllPaths()));
        returnList.AddRange(this.AusfädelungsConnectionPaths);
        // For example, two shaft results, one with a null Path, plus three connection paths give
        // four entries: one shaft path followed by the three connection paths.
        return returnList.Where(a => a != null).ToList();
    }

    public void AddAusfädelungsConnectionPath(CntPathPoint pathPoint)
    {
        this.AusfädelungsConnectionPaths.Add(pathPoint);
    }

    public void AddAusfädelungsConnectionPaths(IEnumerable<CntPathPoint> pathPoints)
    {
        // Passing a null sequence throws ArgumentNullException. Null elements inside the sequence
        // are accepted, and GetAllPaths filters them out.
        this.AusfädelungsConnectionPaths.AddRange(pathPoints);
    }

    public void AddSchachtAusfädelungsErgebnis(SchachtAusfädelungsErgebnis schachtAusfädelungsErgebnis)
    {
        this.SchachtAusfädelungsErgebnisse.Add(schachtAusfädelungsErgebnis);
    }

    public void AddSchachtAusfädelungsErgebnisse(
        List<SchachtAusfädelungsErgebnis> schachtAusfädelungsErgebnisse)
    {
        this.SchachtAusfädelungsErgebnisse.AddRange(schachtAusfädelungsErgebnisse);
    }
}
