/*
 * Connects a component through a T-piece branch. The strand point is bent by a small vertical
 * offset, and the in and out legs start one HorzOffSet to either side of it, chosen by Direction.
 * The standard connection and ring connections 2 and 3 share CreateStandardAnbindungIntern and
 * differ only in the in and out heights, while ring connection 1 is always refused. Results are
 * checked with ValidateVerticalOrder before any point is stored, so a false return leaves
 * curPathPoints unchanged.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public class AnbindeVarianteTStückAbgang : AnbindeVarianteTStück
    {
        protected override double HorzOffSet => 0.05;

        protected override double VertOffSet => 0.05;
        protected override double HorzZirkOffSet => 0.1;
        /// <summary>
        /// Minimum vertical spacing for the order checks; AnbindeVarianteThermoTrenner overrides it
        /// with 0.05.
        /// </summary>
        protected override double VertMinDistance => 0.0250;

        protected override bool CreateStandardAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, RbzConfig rbzConfig)
        {
            // In a non-ring system a component whose connection order is first is refused here.
            if (!IsRingSystem(pipeLayer, rbzConfig) && componentInfo.IsAnbindungsReihenFolgeFirst)
                return false;

            var connectionPosY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;

            // In and out heights are the same here: the section height plus bottomPositionY.
            return CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, connectionPosY, connectionPosY);
        }

        protected virtual bool CreateStandardAnbindungIntern(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double inPositionY, double outPositionY)
        {
            // The offset points toward the connection height: for inPositionY below ConnectionPosY
            // it is -0.05, otherwise +0.05, so a height equal to ConnectionPosY gives +0.05.
            var vertOffSet = inPositionY < componentInfo.ConnectionPosY ? -VertOffSet : VertOffSet;

            double horzOffSet;

            switch (componentInfo.Direction)
            {
                case CntDirection.Left:
                    horzOffSet = -HorzOffSet;
                    break;
                case CntDirection.Right:
                    horzOffSet = HorzOffSet;
                    break;
                default:
                    // Only Left and Right are handled; any other direction throws instead of
                    // returning false.
                    throw new Exception("Invalid Direction");
            }

            // Festlegung der Knickungspunkte in der Threedimensionalen Ansicht. Knickung entlang der vertikalen Achsen

            //                     p.X - horzOffSet     p.X              p.X + horzOffSet
            //  -------------|   -----------------   -- p --------------------   Etage des Strang     inPositionY
            //                |   sp2_in              ||
            //                |                       ||
            //                |   sp1_p               ||
            //                |                       ||
            //sPath     ------|                       || sp3
            //                                        || OutPathPoint
            //                                        ||
            //                       ------------------------------------------  Etage des Abganges   outPositionY



            //                      p -> sp1_p
            var p = sPath.LinkVerticalMovedTo(sPath.Position.Y + vertOffSet, false).Position;

            // With Right (horzOffSet 0.05) and p.X 4.0, the in point lies at X 3.95 at inPositionY
            // and the out bend at X 4.05.
            var p2_in = new Teigha.Geometry.Point3d(p.X - horzOffSet, inPositionY, p.Z);

            //                     p.X - horzOffSet     p.X              p.X + horzOffSet
            //  ---------------   --------------------  -- p --------------------   Etage des Strang     inPositionY
            //                                            |                        
            //                    sp2_in                  |                        
            //                                            |                        
            //                    sp1_p                   |                        
            //--------------------    p ------------------|                        

            var sp2_in = new CntPathPoint(p2_in, pipeLayer);

            // The in leg runs from sp2_in vertically to p.Y and then across to p.
            sp2_in.LinkVerticalMovedTo(p.Y, false).LinkMovedTo(p, false); //sp1_p
            var p3_out = new Teigha.Geometry.Point3d(p.X + horzOffSet, p.Y, p.Z);

            var sp3 = new CntPathPoint(p, pipeLayer);
            // The out leg starts at p, steps across to p3_out and then runs to outPositionY; its
            // end point becomes componentInfo.Out.
            var sp4_out = sp3.LinkMovedTo(p3_out, false).LinkVerticalMovedTo(outPositionY, false); //sp3_out

            // Both the in end and the out end are checked against sPath and sp3 with
            // VertMinDistance; either failure returns false before any point is added.
            if(!ValidateVerticalOrder(sPath.Position, sp3.Position, sp2_in.Position, VertMinDistance))
                return false;
            if(!ValidateVerticalOrder(sPath.Position, sp3.Position, sp4_out.Position, VertMinDistance))
                return false;

            curPathPoints.Add(sPath);
            curPathPoints.Add(sp2_in);
            curPathPoints.Add(sp3);

            componentInfo.In = sp2_in;
            componentInfo.Out = sp4_out;

            return true;
        }

        protected override bool CreateRingVerbindung1(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, double inPositionY, double outPositionY)
        {
            // Ring connection 1 is not supported by this variant.
            return false;
        }

        protected override bool CreateRingVerbindung2(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, double inPositionY, double outPositionY)
        {
            // Ring connections 2 and 3 reuse the standard geometry with separate in and out
            // heights, so an override of CreateStandardAnbindungIntern changes them too.
            return CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, inPositionY, outPositionY);
        }

        protected override bool CreateRingVerbindung3(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, double inPositionY, double outPositionY)
        {
            return CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, inPositionY, outPositionY);
        }
    }
}
