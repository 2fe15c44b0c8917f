/*
 * Connects a component through a thermal separator. It first checks that the component is
 * compatible and that the in and out heights lie on the correct side of the connection point for
 * the layer. It then builds one bent leg on each side of the strand point and labels the start
 * point with a text style per layer. The standard and inherited ring connections reach the shared
 * builder with a single layer, while the circulation connection passes DEND_TWZ as out layer,
 * which adds an extra point above the out bend. Any failed check returns false before
 * curPathPoints is touched.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public class AnbindeVarianteThermoTrenner : AnbindeVarianteTStückAbgang
    {
        /// <summary>
        /// Vertical bend offset for hot water (DEND_TWW); cold water uses the inherited VertOffSet
        /// of 0.05.
        /// </summary>
        private double VertOffSetPwh => 0.1;

        /// <summary>
        /// Replaces the base value 0.025; it is also the step to the extra point in the circulation
        /// case.
        /// </summary>
        protected override double VertMinDistance => 0.05;

        protected override bool CreateStandardAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY, RbzConfig rbzConfig)
        {
            if (!IsRingSystem(pipeLayer, rbzConfig) && componentInfo.IsAnbindungsReihenFolgeFirst)
                return false;

            var connectionPosY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;

            return CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, connectionPosY, connectionPosY);
        }

        protected override bool CreateStandardAnbindungIntern(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double inPositionY, double outPositionY)
        {
            // Passing the same layer as out layer never enables the extra out point here: that
            // needs DEND_TWZ, which the height validation rejects as pipeLayer. This override also
            // serves ring connections 2 and 3 inherited from the base.
            return CreateStandardAnbindungInternWithAlternativeOutLayer(curPathPoints, sPath, componentInfo, pipeLayer, pipeLayer, inPositionY, outPositionY);
        }

        private bool CreateStandardAnbindungInternWithAlternativeOutLayer(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo,
            string pipeLayer, string pipeOutLayer, double inPositionY, double outPositionY)
        {
            if (!componentInfo.Component.IstThermotrennerKompatibel)
                return false;

            string textstyle;
            double vertOffSet;

            //           5       6     sPath
            //           |       |
            // 1 --------2-------3--------

            var anschlussPos = componentInfo.ComponentConnection.Position;

            // Cold water (DEND_TW) needs both heights strictly below the connection Y, hot water
            // (DEND_TWW) both strictly above, and any other layer fails.
            if(!ValidateThermotrennerAnbindeHöhen(pipeLayer, anschlussPos.Y, inPositionY, outPositionY))
                return false;

            // True only when the caller passes DEND_TWZ, as CreateZirkulationsAnbindung does.
            var useAlternativeOutLayer = pipeOutLayer == "DEND_TWZ";

            switch (pipeLayer)
            {
                case "DEND_TW":
                    // Example: hot water with inPositionY 3.0 and ConnectionPosY 2.0 gives +0.1,
                    // so with sPath.Y 2.0 both bends p5 and p6 lie at 2.1.
                    vertOffSet = inPositionY < componentInfo.ConnectionPosY ? -VertOffSet : VertOffSet;
                    textstyle = "THERMOTRENNER_PWC";
                    break;
                case "DEND_TWW":
                    vertOffSet = inPositionY < componentInfo.ConnectionPosY ? -VertOffSetPwh : VertOffSetPwh;
                    textstyle = "THERMOTRENNER_PWH";
                    break;
                default:
                    return false;
            }

            double horzOffset;

            switch (componentInfo.Direction)
            {
                case CntDirection.Left:
                    horzOffset = -HorzOffSet;
                    break;
                case CntDirection.Right:
                    horzOffset = HorzOffSet;
                    break;
                default:
                    throw new Exception("Invalid Direction");
            }

            // The start point sits at the strand point but carries the text style; this point, not
            // sPath, goes into curPathPoints.
            var sp1 = new CntPathPoint(sPath.Position, pipeLayer, textstyle); // Anschluss

            // The in leg is at sPath.X - horzOffset and the out leg at sPath.X + horzOffset, both
            // at the strand Z.
            var p2_in = new Teigha.Geometry.Point3d(sPath.Position.X - horzOffset, inPositionY, sPath.Position.Z);
            var p3_out = new Teigha.Geometry.Point3d(sPath.Position.X + horzOffset, outPositionY, sPath.Position.Z);
            var p5 = new Teigha.Geometry.Point3d(p2_in.X, sPath.Position.Y + vertOffSet, p2_in.Z); // Sp5
            var p6 = new Teigha.Geometry.Point3d(p3_out.X, sPath.Position.Y + vertOffSet, p2_in.Z); // Sp6

            var sp2_in = new CntPathPoint(p2_in, pipeLayer);
            sp2_in.LinkMovedTo(p5, true);

            var sp6 = new CntPathPoint(p6, pipeLayer);
            CntPathPoint spAlternativeOut = null;
            CntPathPoint sp3_out;

            if (useAlternativeOutLayer)
            {
                // Example: with sp6 at 2.1 the extra point is moved by VertMinDistance 0.05 to
                // 2.15; outPositionY 2.15 gives a limit of 2.14 and is refused, while 2.2 passes.
                var spAbove = sp6.LinkVerticalMovedBy(VertMinDistance);
                if (spAbove.Position.Y > outPositionY - 0.01)
                    return false;

                // The extra point switches to the out layer, and the out leg runs from it to
                // p3_out.
                spAlternativeOut = new CntPathPoint(spAbove.Position, pipeOutLayer);
                sp3_out = spAlternativeOut.LinkMovedTo(p3_out, true);
            }
            else
            {
                sp3_out = sp6.LinkMovedTo(p3_out, true);
            }

            if (Math.Abs(p5.Y - sp2_in.Position.Y) > CntBase.Tolerance &&
                Math.Abs(sPath.Position.Y - (p5.Y - vertOffSet)) > CntBase.Tolerance)
                return false;
            if (Math.Abs(p6.Y - sp3_out.Position.Y) > CntBase.Tolerance &&
                Math.Abs(sPath.Position.Y - (p6.Y - vertOffSet)) > CntBase.Tolerance)
                return false;

            // Points are stored in the order start, in, extra point if any, out bend.
            curPathPoints.Add(sp1);
            curPathPoints.Add(sp2_in);
            if (spAlternativeOut != null)
                curPathPoints.Add(spAlternativeOut);
            curPathPoints.Add(sp6);

            componentInfo.In = sp2_in;
            componentInfo.Out = sp3_out;

            return true;
        }

        /// <summary>
        /// The comparisons are strict, so a height equal to the connection Y fails for both layers.
        /// </summary>
        private bool ValidateThermotrennerAnbindeHöhen(string pipeLayer, double anschlussPositionY, double inPositionY, double outPositionY)
        {
            switch (pipeLayer)
            {
                case "DEND_TW":
                    if (inPositionY >= anschlussPositionY)
                        return false;
                    if (outPositionY >= anschlussPositionY)
                        return false;
                    break;
                case "DEND_TWW":
                    if (inPositionY <= anschlussPositionY)
                        return false;
                    if (outPositionY <= anschlussPositionY)
                        return false;
                    break;
                default:
                    return false;
            }
            return true;
        }

        protected override bool CreateZirkulationsAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer,
            double bottomPositionY)
        {
            // The in height is the section height and the out height the end section height, both
            // shifted by bottomPositionY.
            var connectionPosY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;
            var connectionPosEndY = componentInfo.EndLeitungsabschnitt.PositionY + bottomPositionY;

            // -----------x---   (Zirk ohne Thermotrenner)

            //         3-/■\-5   (Abgang Thermotrenner)           5: sPath
            //           |/ \|
            // 1-------1-/---\-6   (Abgang ohne Thermotrenner)    6: sp6

            return CreateStandardAnbindungInternWithAlternativeOutLayer(curPathPoints, sPath, componentInfo, pipeLayer, "DEND_TWZ", connectionPosY, connectionPosEndY);
        }
    }
}
