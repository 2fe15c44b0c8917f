/*
 * Describes a riser pipe on one layer through up to four side connections, a relevance flag and a
 * list of branch infos. Shaft returns the shaft of the first connection that has one. The two
 * coordinate helpers derive a single value from the horizontal or vertical pair and throw when
 * both ends are set but differ by more than CntBase.Tolerance. The horizontal helper returns null
 * when neither side exists; the vertical one throws.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

public class StrangPipeInfo
{
    public StrangPipeInfo(string layer)
    {
        this.Layer = layer;
        this.AusfädelungsInfos = [];
    }

    public string Layer { get; }

    public CntSideConnection? RightConnection { get; set; }

    public CntSideConnection? LeftConnection { get; set; }

    public CntSideConnection? TopConnection { get; set; }

    public CntSideConnection? BottomConnection { get; set; }

    public bool IsAnbindungsRelevant { get; set; }

    public List<StockwerksAusfädelungsInfo> AusfädelungsInfos { get; set; }

    /// <summary>
    /// Checks the connections in the order right, left, top, bottom. It returns null when none has
    /// a shaft and is recomputed on every access.
    /// </summary>
    public CntShaft? Shaft
        => new CntSideConnection?[]
            {
                this.RightConnection, this.LeftConnection, this.TopConnection, this.BottomConnection
            }.Where(c => c != null)
            .FirstOrDefault(c => c!.CntShaft != null)
            ?.CntShaft;

    public double? TryGetHorizontalConnectionHeight()
    {
        // For example, a left Y of 3.0 and a right Y more than CntBase.Tolerance away throws.
        // Within tolerance, the check passes and the left value is returned.
        if (this.LeftConnection != null && this.RightConnection != null)
        {
            if (Math.Abs(this.LeftConnection.Position.Y - this.RightConnection.Position.Y) >
                CntBase.Tolerance)
            {
                throw new Exception("StrangPipeInfo.TryGetConnectionHeight: Keine eindeutige Y-Position");
            }
        }

        // Left takes precedence, so when both sides exist the left Y is returned.
        if (this.LeftConnection != null)
        {
            return this.LeftConnection.Position.Y;
        }

        if (this.RightConnection != null)
        {
            return this.RightConnection.Position.Y;
        }

        return null;
    }

    /// <summary>
    /// Follows the same pattern as the horizontal helper, with top preferred over bottom, but it
    /// throws instead of returning null when neither vertical connection exists.
    /// </summary>
    public double GetVerticalXPosition()
    {
        if (this.TopConnection != null && this.BottomConnection != null)
        {
            if (Math.Abs(this.TopConnection.Position.X - this.BottomConnection.Position.X) >
                CntBase.Tolerance)
            {
                throw new Exception("StrangPipeInfo.TryGetVerticalXPosition: Keine eindeutige X-Position");
            }
        }

        if (this.TopConnection != null)
        {
            return this.TopConnection.Position.X;
        }

        if (this.BottomConnection != null)
        {
            return this.BottomConnection.Position.X;
        }

        throw new Exception("StrangPipeInfo.TryGetVerticalXPosition: Keine eindeutige X-Position");
    }
}
