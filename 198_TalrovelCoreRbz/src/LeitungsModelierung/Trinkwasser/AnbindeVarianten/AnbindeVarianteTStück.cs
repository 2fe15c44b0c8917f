/*
 * Abstract base for T-piece connections: subclasses supply the four offsets, and this class
 * provides the circulation connection they share. CreateZirkulationsAnbindung links the
 * circulation leg vertically when the end section height lies between the connection height and
 * the strand point. Otherwise it detours through an intermediate point beside the connection, and
 * returns false when the vertical order check fails.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public abstract class AnbindeVarianteTStück : AnbindeVariante
    {
        protected abstract double HorzOffSet { get; }

        protected abstract double VertOffSet { get; }

        protected abstract double HorzZirkOffSet { get; }

        /// <summary>
        /// Minimum spacing passed to ValidateVerticalOrder.
        /// </summary>
        protected abstract double VertMinDistance { get; }        

        protected override bool CreateZirkulationsAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double bottomPositionY)
        {
            // Both heights are section heights shifted by bottomPositionY, the same as in the
            // other variants.
            var connectionPosY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;
            var connectionPosEndY = componentInfo.EndLeitungsabschnitt.PositionY + bottomPositionY;

            var pathPosY = sPath.Position.Y;

            var posIn = new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, connectionPosY, componentInfo.ConnectionPosZ);

            // Standard:    Der Zirkulationsstrang wird vertikal an den Hausanschluss angebunden

            //    ---------x            Zirkulationsstrang
            //       TWZ   |
            // 1 ----------x            Hausanschluss

            if (connectionPosEndY < connectionPosY && connectionPosEndY > pathPosY ||
                    connectionPosEndY > connectionPosY && connectionPosEndY < pathPosY)
            {
                sPath.LinkVerticalMovedTo(connectionPosEndY, false);
                var spZirkIn = new CntPathPoint(posIn, pipeLayer);
                var spZirkOut = spZirkIn.LinkVerticalMovedTo(connectionPosEndY, false);

                curPathPoints.Add(sPath);
                curPathPoints.Add(spZirkIn);
                componentInfo.In = spZirkIn;
                componentInfo.Out = spZirkOut;
            }
            // Alternative: Siph über Verschneidungspunkt führen, um Strang vertikal anzubinden

            //  x-------------           Zirkulationsstrang
            //  |   TWZ   TWZ
            //  x-------x         0.1    Siph        Abschnitt 1 (WW)
            // 1 -------/           |    Schrägfahrt
            //        2/            |    Krümmer      Verschneidungspunkt 
            //       2/             V
            //      3/                    Schrägfahrt
            //                            Ende TWZ
            else
            {

                // The intermediate point sits VertOffSet from ConnectionPosY toward the section
                // height; with VertOffSet 0.05, ConnectionPosY 3.0 and section height 2.5,
                // posInterIn.Y is 2.95.
                var connectionPosVertOffSet = connectionPosY < componentInfo.ConnectionPosY 
                    ? -VertOffSet : VertOffSet;

                var posInterIn = new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, componentInfo.ConnectionPosY + connectionPosVertOffSet, componentInfo.ConnectionPosZ);

                

                sPath.LinkMovedTo(posInterIn, false);

                // The circulation leg shifts towards its circulation side: negative X on the left,
                // positive X on the right.
                var zirkHorzOffSet = componentInfo.ZirkPosition == ZirkPositionType.Left ? -HorzZirkOffSet : HorzZirkOffSet;

                var spZirkIn = new CntPathPoint(posIn, pipeLayer);
                spZirkIn.LinkMovedTo(posInterIn, false);

                // The intermediate point is on layer DEND_TWZ; the circulation leg leaves it
                // sideways by zirkHorzOffSet and then runs to the end section height.
                var spZirkInter = new CntPathPoint(posInterIn, "DEND_TWZ");
                
                var spZirkOut = spZirkInter.LinkHorizontalMovedBy(zirkHorzOffSet).LinkVerticalMovedTo(componentInfo.EndLeitungsabschnitt.PositionY + bottomPositionY, false);

                // Checked after the links are made but before any point is added to curPathPoints,
                // so a false return leaves the list as it was.
                if(!ValidateVerticalOrder(spZirkIn.Position, posInterIn, sPath.Position, VertMinDistance))
                    return false;

                curPathPoints.Add(sPath);
                curPathPoints.Add(spZirkIn);
                curPathPoints.Add(spZirkInter);

                componentInfo.In = spZirkIn;
                componentInfo.Out = spZirkOut;
            }
            return true;
        }
    }
}
