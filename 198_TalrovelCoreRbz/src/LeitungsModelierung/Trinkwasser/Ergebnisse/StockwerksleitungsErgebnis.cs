/*
 * Holds a floor pipe result: messages, a layer, a start and end point and a list of
 * single-connection paths. The three path setters are write-once. Assigning null does nothing, the
 * first non-null value is stored, and any further non-null assignment throws. Only the
 * single-connection paths are returned by GetAllPaths; the start and end points are not included.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;

public class StockwerksleitungsErgebnis : IRenderPaths
{
    private List<CntPathPoint>? _einzelanschlussPathts;
    private CntPathPoint? _endPathPoint;

    private CntPathPoint? _startPathPoint;

    public StockwerksleitungsErgebnis()
    {
        this.Messages = [];
    }

    public List<RbzMessage> Messages { get; set; }

    public string Layer { get; set; }

    public CntPathPoint StartPathPoint
    {
        get => this._startPathPoint;
        set
        {
            // A null assignment is a no-op, so it can neither set nor clear an already stored
            // point.
            if (value == null)
            {
                return;
            }

            // A second non-null assignment throws, even when it passes the same instance again.
            if (this._startPathPoint != null)
            {
                throw new Exception("StartPoint bereits zugewiesen");
            }

            this._startPathPoint = value;
        }
    }

    public CntPathPoint EndPathPoint
    {
        get => this._endPathPoint;
        set
        {
            if (value == null)
            {
                return;
            }

            if (this._endPathPoint != null)
            {
                throw new Exception("EndPointSide1 bereits zugewiesen");
            }

            this._endPathPoint = value;
        }
    }

    public List<CntPathPoint>? EinzelanschlussPathts
    {
        get => this._einzelanschlussPathts;
        // Same write-once rule as the two points: null is ignored, and a second list throws
        // instead of replacing the first.
        set
        {
            if (value == null)
            {
                return;
            }

            if (this._einzelanschlussPathts != null)
            {
                throw new Exception("EinzelanschlussPathts bereits zugewiesen");
            }

            this._einzelanschlussPathts = value;
        }
    }

    /// <summary>
    /// Precondition: EinzelanschlussPathts must have been assigned, because Where on a null source
    /// throws ArgumentNullException. Null entries are dropped into a new list.
    /// </summary>
    public List<CntPathPoint> GetAllPaths()
    {
        return this.EinzelanschlussPathts!.Where(c => c != null).ToList();
    }
}
