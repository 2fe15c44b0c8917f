/*
 * Shared ordering for direct floor runs: every consumer with a connection on PipeLayer is attached
 * to the supply section and sorted by connection X, descending for Left and ascending for Right.
 * Subclasses supply the layer, the sections and the paths.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk
{
    public abstract class StockwerksLeitungsDirektStrategy : TwStockwerksLeitungsStrategy
    {
        protected override void CreateAnbindungsReihenfolge(List<CntComponent> cntComponents, CntDirection versorgungsRichtung, RbzConfig rbzConfig)
        {
            var tmpAnbindungsReihenfolge = new List<ComponentAnbindungsInfo>();
            // VersorgungsLeitung is read once here, so CreateLeitungsAbschnitte must have set it
            // beforehand; every info shares that same section object.
            var tmpAbshnitt = VersorgungsLeitung;

            foreach (var component in cntComponents)
            {
                // Only the first connection accepted on PipeLayer counts; components without one
                // are skipped.
                var componentConnection = component.ComponentConnections.FirstOrDefault(c => c.IsAcceptedLayer(PipeLayer));
                if (componentConnection == null)
                    continue;

                var componentAnbindungsInfo = new ComponentAnbindungsInfo(component, tmpAbshnitt, componentConnection);
                tmpAnbindungsReihenfolge.Add(componentAnbindungsInfo);
            }

            switch (versorgungsRichtung)
            {
                // Example: X values 3, 1, 2 are ordered 3, 2, 1 for Left and 1, 2, 3 for Right.
                case CntDirection.Left:
                {
                    //fange immer auf der rechten Seite an
                    AnbindungsReihenfolge = tmpAnbindungsReihenfolge.OrderByDescending(c => c.ConnectionPosX).ToList();
                    SetToDirection(AnbindungsReihenfolge, CntDirection.Left);
                    break;
                }
                case CntDirection.Right:
                {
                    //fange immer auf der linken Seite an
                    AnbindungsReihenfolge = tmpAnbindungsReihenfolge.OrderBy(c => c.ConnectionPosX).ToList();
                    SetToDirection(AnbindungsReihenfolge, CntDirection.Right);
                    break;
                }
                default:
                {
                    // Other directions leave AnbindungsReihenfolge as it was before the call.
                    break;
                }
            }
        }
    }
}
