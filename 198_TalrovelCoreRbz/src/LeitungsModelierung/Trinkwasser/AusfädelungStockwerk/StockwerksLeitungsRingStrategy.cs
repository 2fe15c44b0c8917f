/*
 * Connection ordering for ring-shaped floor pipes. Components with a connection on the strategy's
 * pipe layer are sorted along the supply direction, each starting from the supply line. The last
 * component in the order ends on the return line, which closes the ring.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

public abstract class StockwerksLeitungsRingStrategy : TwStockwerksLeitungsStrategy
{
    protected override void CreateAnbindungsReihenfolge(List<CntComponent> cntComponents, CntDirection versorgungsRichtung,
        Configuration.RbzConfig rbzConfig)
    {
        var anbindungsInfos = new List<ComponentAnbindungsInfo>();

        foreach (var cntComponent in cntComponents)
        {
            // Components without a connection accepted on PipeLayer are skipped. Every kept
            // component starts on VersorgungsLeitung.
            var componentConnection =
                cntComponent.ComponentConnections.FirstOrDefault(c => c.IsAcceptedLayer(PipeLayer));

            if (componentConnection == null)
                continue;

            anbindungsInfos.Add(new ComponentAnbindungsInfo(cntComponent, VersorgungsLeitung, componentConnection));
        }

        // Supply from the left sorts by ascending connection X and points every entry Right.
        // Supply from the right sorts by descending X and points every entry Left. Any other
        // direction leaves AnbindungsReihenfolge as it was.
        switch (versorgungsRichtung)
        {
            case CntDirection.Left:
                AnbindungsReihenfolge = anbindungsInfos.OrderBy(c => c.ConnectionPosX).ToList();
                SetToDirection(AnbindungsReihenfolge, CntDirection.Right);
                break;
            case CntDirection.Right:
                AnbindungsReihenfolge = anbindungsInfos.OrderByDescending(c => c.ConnectionPosX).ToList();
                SetToDirection(AnbindungsReihenfolge, CntDirection.Left);
                break;
        }

        // Only the final entry gets RückführungsLeitung as its end segment. When the order is
        // empty, nothing changes.
        var lastComponentAnbindungsInfo = AnbindungsReihenfolge.LastOrDefault();

        if (lastComponentAnbindungsInfo != null)
        {
            lastComponentAnbindungsInfo.EndLeitungsabschnitt = RückführungsLeitung;
        }
    }
}
