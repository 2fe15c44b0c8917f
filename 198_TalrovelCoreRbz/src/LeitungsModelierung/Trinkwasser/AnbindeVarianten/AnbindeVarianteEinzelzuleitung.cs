/*
 * Builds the connection geometry for a single feed line. Each override starts from the strand
 * point sPath and derives the in and out points from vertical and horizontal moves. It then
 * appends the start points to curPathPoints and stores In and Out on componentInfo. Every override
 * in this class returns true, so this variant never refuses a connection.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public class AnbindeVarianteEinzelzuleitung : AnbindeVariante
    {
        #region const

        /// <summary>
        /// Horizontal spacing between the circulation leg and the supply connection; its sign is
        /// chosen from ZirkPosition in CreateZirkulationsAnbindung.
        /// </summary>
        private const double ZirkOffSet = 0.1;

        #endregion

        #region implementation

        protected override bool CreateStandardAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, RbzConfig rbzConfig)
        {
            // The target height is the section height shifted by bottomPositionY, and the one
            // moved point serves as both In and Out.
            var spOut = sPath.LinkVerticalMovedTo(componentInfo.Leitungsabschnitt.PositionY + bottomPositionY, true);
            curPathPoints.Add(sPath);
            componentInfo.In = spOut;
            componentInfo.Out = spOut;

            return true;
        }

        protected override bool CreateRingVerbindung1(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, double inPositionY, double outPositionY)
        {
            var spIn = sPath.LinkVerticalMovedTo(inPositionY, true);

            // A second start point at the same position on pipeLayer, so in and out run as two
            // separate vertical legs from sPath and sp1, and both start points are added to the
            // list.
            var sp1 = new CntPathPoint(sPath.Position, pipeLayer);
            var spOut = sp1.LinkVerticalMovedTo(outPositionY, true);

            curPathPoints.Add(sPath);
            curPathPoints.Add(sp1);            
            componentInfo.In = spIn;
            componentInfo.Out = spOut;

            return true;
        }

        protected override bool CreateRingVerbindung2(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, double inPositionY, double outPositionY)
        {
            var spIn = sPath.LinkVerticalMovedTo(inPositionY, true);
            // Here the out leg continues from spIn instead of from sPath, so only sPath is added
            // as a start point.
            var spOut = spIn.LinkVerticalMovedTo(outPositionY, true);

            curPathPoints.Add(sPath);
            componentInfo.In = spIn;
            componentInfo.Out = spOut;

            return true;
        }

        protected override bool CreateRingVerbindung3(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, double inPositionY, double outPositionY)
        {
            var spOut = sPath.LinkVerticalMovedTo(outPositionY, true);

            // The in point keeps X and Z of spOut and takes only inPositionY.
            var sp1InPos = new Teigha.Geometry.Point3d(spOut.Position.X, inPositionY, spOut.Position.Z);
            var sp1_in = new CntPathPoint(sp1InPos, pipeLayer);
            sp1_in.LinkVerticalMovedTo(outPositionY, true);            

            curPathPoints.Add(sPath);
            curPathPoints.Add(sp1_in);
            componentInfo.In = sp1_in;
            componentInfo.Out = spOut;

            return true;
        }

        protected override bool CreateZirkulationsAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double bottomPositionY)
        {
            // Left puts the circulation leg at ConnectionPosX - 0.1, any other ZirkPosition at
            // +0.1; for ConnectionPosX 2.0 and Left, posOut.X is 1.9.
            var horzZirkOffSet = componentInfo.ZirkPosition == ZirkPositionType.Left ? -ZirkOffSet : ZirkOffSet;
            var posIn = new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, componentInfo.Leitungsabschnitt.PositionY + bottomPositionY, componentInfo.ConnectionPosZ);
            var posOut = new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX + horzZirkOffSet, componentInfo.Leitungsabschnitt.PositionY + bottomPositionY, componentInfo.ConnectionPosZ);

            // The point returned after the vertical move to posIn.Y and the horizontal move to
            // posOut.X becomes componentInfo.In.
            var spZirkOut = sPath.LinkVerticalMovedTo(posIn.Y, false).LinkHorizontalMovedTo(posOut.X, false);

            // The circulation start is always on layer DEND_TWZ regardless of pipeLayer, and its
            // leg runs to the end section height, whose point becomes componentInfo.Out.
            var spZirkIn = new CntPathPoint(posOut, "DEND_TWZ");
            var spIn = spZirkIn.LinkVerticalMovedTo(componentInfo.EndLeitungsabschnitt.PositionY + bottomPositionY, true);

            curPathPoints.Add(sPath);
            curPathPoints.Add(spZirkIn);
            componentInfo.In = spZirkOut;
            componentInfo.Out = spIn;

            return true;
        }

        #endregion
    }
}
