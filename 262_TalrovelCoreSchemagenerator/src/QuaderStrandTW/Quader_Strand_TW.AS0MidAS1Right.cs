/*
 * Builds the raster layout of drinking-water pipe lines for two variants of a strand cuboid. AS0M
 * draws cold, hot and circulation lines that each branch both right and left from one shared cross
 * piece. AS1R draws lines that branch only to the right through separate armature-group builders.
 * Both methods run in the same order: compute outlet positions through
 * m_propDataTW.CalcOutLetPosition, set the minimum widths, return early on a width-only pass, then
 * replace m_rc with a new Q_RasterContainer and fill it. Each line is made by placing raster
 * objects (interfaces, crosses, T pieces, armatures, ends) and then joining pairs with
 * m_rc.connect, so both objects of a pair must already be placed. Flags in m_propDataTW, the
 * hygiene flags and the last-medium flags decide which objects appear.
 */
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public partial class Quader_Strand_TW : Quader_Strand
    {

        /*---------------------------------------------------------------------*/
        private void AS0M()
        {
            // AS0M calls CalcOutLetPosition but reads none of its outputs afterwards; every height
            // in this method comes from the local route heights and the literal offsets below.
            PosY posYOut_NotUsed;
            int posHeightTWK_NotUsed, posHeightTWK_Top_NotUsed, posHeightTWW_NotUsed, posHeightTWZ_NotUsed, posHeightTWZAbdg_NotUsed;
            m_propDataTW.CalcOutLetPosition(out posYOut_NotUsed, out posHeightTWK_NotUsed, out posHeightTWK_Top_NotUsed, out posHeightTWW_NotUsed, out posHeightTWZ_NotUsed, out posHeightTWZAbdg_NotUsed,
                m_hygFlagTW, m_hygFlagTWW);

            // The width setup runs before the early return, so a width-only pass still records the
            // minimum widths. The raster is built only on a pass where
            // m_bOnlyInitQuaderWidthMinWhileAssemble is false.
            setQuderMinWidthsStd();
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;     // nur Breite soll im ersten Durchlauf berechnet werden

            HelpString = "AS1R()";

            // A fresh container is created on every full pass, so nothing placed on an earlier
            // pass carries over. All placements below go into this instance, sized from the cuboid
            // height and the left and right widths.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Generierung der Leitungen
            // Decken und Wand
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0,
                Angle.RECHTS, PosY.posBottom, 0, this);

            //TW
            int iRouteHeight = 2;
            // The cold-water route runs at row 2 counted from the top. Its two circulation branch
            // columns sit at offsets 3 and 4 (iInterfaceHeight and iInterfaceHeight + 1), with
            // their armatures one row lower at row 3 and their pipe ends at row 4.
            int iInterfaceHeight = 3;
            // last1 holds the first branch armature and last2 holds the second T piece of the
            // current branch pair, so the connects that follow can still reach them.
            Q_RasterObj_Base last1, last2;

            // These handles are reused for every medium and side. Each one is reassigned before it
            // is connected again, except the cross, which stays in rasterTW_InterfaceKreis so the
            // left-side line can attach to it.
            Q_RasterObj_Base rasterTW_Interface2;
            Q_RasterObj_Base rasterTW_Interface3;
            Q_RasterObj_Base rasterTW_Abzweig3;
            Q_RasterObj_Base rasterTW_InterfaceKreis;
            Q_RasterObj_Base rasterTW_Abzweig;
            Q_RasterObj_Base rasterTW_ArmKrois;
            Q_RasterObj_Base rasterTW_Rohr;
            ImageSubType ast3, ast2;
            // The dynamic flag selects the dyn image variants for the two forced-branch T pieces.
            // The same choice is made again for the left line, where the first T uses a different
            // image.
            if (m_propDataTW.m_bDynamicStroemungsteilerTW)
            {
                ast3 = ImageSubType.TW_ZwangsAbzweig_dyn3;
                ast2 = ImageSubType.TW_ZwangsAbzweig_dyn2;
            }
            else
            {
                ast3 = ImageSubType.TW_ZwangsAbzweig3;
                ast2 = ImageSubType.TW_ZwangsAbzweig2;
            }
            // erste TWVersorgungsleitung
            rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0,
                Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
            // The lower interface sits at posBottom 0 and the upper one at posNext 1, both at
            // right offset 1. The cross placed next joins them to the horizontal route.
            rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0,
                Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
            // This cross is the single junction for both the right and the left cold-water lines.
            // It opens upward at right offset 1 on the route row.
            rasterTW_InterfaceKreis = m_rc.setRaster_Cross(ImageSubType.TW_Kreuz, Medium.TWK, 0,
                Angle.OBEN, PosX.posRight, 1, true, PosY.posTop, iRouteHeight, true, this);
            // The right branch of the route ends at right offset 7 on the same row as the cross,
            // pointing left back toward it.
            rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0,
                Angle.LINKS, PosX.posRight, 7, true, PosY.posTop, iRouteHeight, true, this);

            // extra Versorgungsleitung
            if (m_propDataTW.m_bUseCircTW)
            {
                // With cold-water circulation, the route is split into a chain: cross → T at
                // offset 3 → T at offset 4 → route end. Each T also feeds a downward branch: an
                // armature one row lower, then a pipe end at row 4.
                rasterTW_Abzweig3 = m_rc.setRaster_T(ast3, Medium.TWK, 0,
                    Angle.RECHTS, PosX.posRight, iInterfaceHeight, true, PosY.posTop, iRouteHeight, true, this);
                // The cross-to-T connection replaces the direct cross-to-end link made in the else
                // branch.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig3, ImageSubType.TW_Rohr, Medium.TWK, 0);
                last2 = m_rc.setRaster_T(ast2, Medium.TWK, 0,
                    Angle.RECHTS, PosX.posRight, iInterfaceHeight + 1, true, PosY.posTop, iRouteHeight, true, this);
                m_rc.connect(rasterTW_Abzweig3, last2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(last2, rasterTW_Abzweig, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // The armature image comes from m_VAVTW, so the valve symbol follows the
                // configured data rather than a fixed image.
                last1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0,
                    Angle.OBEN, PosX.posRight, iInterfaceHeight, true, PosY.posTop, iRouteHeight + 1, true, this);
                m_rc.connect(rasterTW_Abzweig3, last1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                rasterTW_ArmKrois = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0,
                    Angle.OBEN, PosX.posRight, iInterfaceHeight + 1, true, PosY.posTop, iRouteHeight + 1, true, this);
                m_rc.connect(last2, rasterTW_ArmKrois, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // rasterTW_Rohr is reassigned for the second column. Each end is connected right
                // after it is placed, so the first end does not need to be kept.
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0,
                    Angle.OBEN, PosX.posRight, iInterfaceHeight, true, PosY.posTop, 4, true, this);
                m_rc.connect(last1, rasterTW_Rohr, ImageSubType.TW_Rohr, Medium.TWK, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0,
                    Angle.OBEN, PosX.posRight, iInterfaceHeight + 1, true, PosY.posTop, 4, true, this);
                m_rc.connect(rasterTW_ArmKrois, rasterTW_Rohr, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
            {
                // Without circulation, the cross is joined straight to the route end, giving a
                // plain horizontal run.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }

            // interfaces mit TW-Kreuz verbinden
            m_rc.connect(rasterTW_Interface2, rasterTW_InterfaceKreis, ImageSubType.TW_Rohr, Medium.TWK, 0);
            // These two connects pass the vertical line through the cross: lower interface to
            // cross, then cross to upper interface.
            m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Interface3, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // zweite TWVersorgungsleitung
            if (m_propDataTW.m_bDynamicStroemungsteilerTW)
            {
                // For the left line, the first T uses the TW_ZwangsAbzweig image (dyn or plain)
                // without the 3 suffix. The second T keeps the 2 variant chosen as before.
                ast3 = ImageSubType.TW_ZwangsAbzweig_dyn;
                ast2 = ImageSubType.TW_ZwangsAbzweig_dyn2;
            }
            else
            {
                ast3 = ImageSubType.TW_ZwangsAbzweig;
                ast2 = ImageSubType.TW_ZwangsAbzweig2;
            }
            // The left branch ends at left offset 7 on the same row. It is attached to the cross
            // placed for the right side, so both sides share one junction.
            rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0,
                Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, iRouteHeight, true, this);

            // extra Versorgungsleitung
            if (m_propDataTW.m_bUseCircTW)
            {
                // This mirrors the right-side chain with PosX.posLeft and the same offsets 3 and
                // 4. Angle.RECHTS is kept unchanged from the right side.
                rasterTW_Abzweig3 = m_rc.setRaster_T(ast3, Medium.TWK, 0,
                    Angle.RECHTS, PosX.posLeft, iInterfaceHeight, true, PosY.posTop, iRouteHeight, true, this);

                // The left chain starts at the shared cross, just as the right chain does.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig3, ImageSubType.TW_Rohr, Medium.TWK, 0);
                last2 = m_rc.setRaster_T(ast2, Medium.TWK, 0,
                    Angle.RECHTS, PosX.posLeft, iInterfaceHeight + 1, true, PosY.posTop, iRouteHeight, true, this);

                m_rc.connect(rasterTW_Abzweig3, last2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(last2, rasterTW_Abzweig, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // The armatures again use m_VAVTW and sit at row iRouteHeight + 1 = 3, with their
                // ends at row 4.
                last1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0,
                    Angle.OBEN, PosX.posLeft, iInterfaceHeight, true, PosY.posTop, iRouteHeight + 1, true, this);
                m_rc.connect(rasterTW_Abzweig3, last1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                rasterTW_ArmKrois = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0,
                    Angle.OBEN, PosX.posLeft, iInterfaceHeight + 1, true, PosY.posTop, iRouteHeight + 1, true, this);
                m_rc.connect(last2, rasterTW_ArmKrois, ImageSubType.TW_Rohr, Medium.TWK, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0,
                    Angle.OBEN, PosX.posLeft, iInterfaceHeight, true, PosY.posTop, 4, true, this);
                m_rc.connect(last1, rasterTW_Rohr, ImageSubType.TW_Rohr, Medium.TWK, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0,
                    Angle.OBEN, PosX.posLeft, iInterfaceHeight + 1, true, PosY.posTop, 4, true, this);
                m_rc.connect(rasterTW_ArmKrois, rasterTW_Rohr, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
            {
                // Without circulation, the shared cross is joined directly to the left end.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }

            // interfaces mit TW-Kreuz verbinden
            m_rc.connect(rasterTW_Interface2, rasterTW_InterfaceKreis, ImageSubType.TW_Rohr, Medium.TWK, 0);
            m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Interface3, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // The hot-water route moves up to row 1, one row above cold water. iInterfaceHeight is
            // reset to 3, but the hot-water branches below use the literal offsets 5 and 6
            // instead.
            iRouteHeight = 1;
            iInterfaceHeight = 3;

            // TWW
            // erste TWWVersorgungsleitung
            rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
            // The hot-water interfaces and cross sit at center offset 0, between cold water at the
            // right and circulation at the left.
            rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            // This cross replaces the cold-water cross in rasterTW_InterfaceKreis and is shared by
            // the right and left hot-water lines.
            rasterTW_InterfaceKreis = m_rc.setRaster_Cross(ImageSubType.TWW_Kreuz, Medium.TWW, 0,
                Angle.OBEN, PosX.posCenter, 0, true, PosY.posTop, iRouteHeight, true, this);
            // The right hot-water branch ends at right offset 7 on row 1.
            rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.LINKS, PosX.posRight, 7, true, PosY.posTop, iRouteHeight, true, this);

            // extra Versorgungsleitung
            if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {
                // Hot-water branches appear only when m_bCircType is UseCircTWW, not when
                // m_bUseCircTW is set. They always use the dyn T images, whatever
                // m_bDynamicStroemungsteilerTW says. The T pieces sit at offsets 5 and 6, the
                // armatures at row iRouteHeight + 2 = 3 and the ends at row 4.
                rasterTW_Abzweig3 = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn3, Medium.TWW, 0,
                    Angle.RECHTS, PosX.posRight, 5, true, PosY.posTop, iRouteHeight, true, this);
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                last2 = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW, 0,
                    Angle.RECHTS, PosX.posRight, 6, true, PosY.posTop, iRouteHeight, true, this);
                m_rc.connect(rasterTW_Abzweig3, last2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(last2, rasterTW_Abzweig, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                // The hot-water branch armatures take their image from m_VAVTWW.
                last1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0,
                    Angle.OBEN, PosX.posRight, 5, true, PosY.posTop, iRouteHeight + 2, true, this);
                m_rc.connect(rasterTW_Abzweig3, last1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                rasterTW_ArmKrois = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0,
                    Angle.OBEN, PosX.posRight, 6, true, PosY.posTop, iRouteHeight + 2, true, this);
                m_rc.connect(last2, rasterTW_ArmKrois, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                    Angle.OBEN, PosX.posRight, 5, true, PosY.posTop, 4, true, this);
                m_rc.connect(last1, rasterTW_Rohr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                    Angle.OBEN, PosX.posRight, 6, true, PosY.posTop, 4, true, this);
                m_rc.connect(rasterTW_ArmKrois, rasterTW_Rohr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
            {
                // Without UseCircTWW, the hot-water cross joins the right end directly.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            // interfaces mit TW-Kreuz verbinden
            m_rc.connect(rasterTW_Interface2, rasterTW_InterfaceKreis, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // These connects pass the vertical hot-water line through the center cross.
            m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Interface3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // zweite TWWVersorgungsleitung
            rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, iRouteHeight, true, this);

            // extra Versorgungsleitung
            if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {
                // In the left mirror, the first T uses TWW_ZwangsAbzweig_dyn in place of the dyn3
                // image used on the right.
                rasterTW_Abzweig3 = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0,
                    Angle.RECHTS, PosX.posLeft, 5, true, PosY.posTop, iRouteHeight, true, this);

                // The left chain attaches to the same hot-water cross as the right chain.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                last2 = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW, 0,
                    Angle.RECHTS, PosX.posLeft, 6, true, PosY.posTop, iRouteHeight, true, this);

                m_rc.connect(rasterTW_Abzweig3, last2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(last2, rasterTW_Abzweig, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // The left armatures sit at left offsets 5 and 6, at row 3, and each ends in a
                // pipe end at row 4.
                last1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0,
                    Angle.OBEN, PosX.posLeft, 5, true, PosY.posTop, iRouteHeight + 2, true, this);
                m_rc.connect(rasterTW_Abzweig3, last1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                rasterTW_ArmKrois = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0,
                    Angle.OBEN, PosX.posLeft, 6, true, PosY.posTop, iRouteHeight + 2, true, this);
                m_rc.connect(last2, rasterTW_ArmKrois, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                    Angle.OBEN, PosX.posLeft, 5, true, PosY.posTop, 4, true, this);
                m_rc.connect(last1, rasterTW_Rohr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                rasterTW_Rohr = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                    Angle.OBEN, PosX.posLeft, 6, true, PosY.posTop, 4, true, this);
                m_rc.connect(rasterTW_ArmKrois, rasterTW_Rohr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
            {
                // Without UseCircTWW, the cross joins the left end directly.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            // interfaces mit TW-Kreuz verbinden
            m_rc.connect(rasterTW_Interface2, rasterTW_InterfaceKreis, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Interface3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // Circulation lines are drawn only for StrandConnected, FlatConnected or UseCircTWW.
            // For any other CircType, AS0M places no TWZ objects.
            if (m_propDataTW.m_bCircType == CircType.StrandConnected || m_propDataTW.m_bCircType == CircType.FlatConnected
                   | m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {

                // The circulation route uses row 0, the top row, above hot water at row 1 and cold
                // water at row 2.
                iRouteHeight = 0;

                // erste TWZ-Versorgungsleitung
                rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                    Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                    Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                // The circulation cross sits at left offset 1 and is shared by both circulation
                // ends.
                rasterTW_InterfaceKreis = m_rc.setRaster_Cross(ImageSubType.TWZ_Kreuz, Medium.TWZ, 0,
                    Angle.OBEN, PosX.posLeft, 1, true, PosY.posTop, iRouteHeight, true, this);
                // The right circulation end is at right offset 7, joined straight to the cross
                // with no branches or armatures.
                rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                    Angle.LINKS, PosX.posRight, 7, true, PosY.posTop, iRouteHeight, true, this);
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // interfaces mit TW-Kreuz verbinden
                m_rc.connect(rasterTW_Interface2, rasterTW_InterfaceKreis, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                // The lower and upper circulation interfaces are passed through the cross in the
                // same way as the other media.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Interface3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // zweite TWZ-Versorgungsleitung
                rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                    Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, iRouteHeight, true, this);
                // The left circulation end at left offset 7 attaches to the same cross.
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Abzweig, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // interfaces mit TW-Kreuz verbinden
                m_rc.connect(rasterTW_Interface2, rasterTW_InterfaceKreis, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                m_rc.connect(rasterTW_InterfaceKreis, rasterTW_Interface3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
        }

        /*---------------------------------------------------------------------*/
        private void AS1R()
        {
            // Unlike AS0M, AS1R uses these outputs. posYOut anchors every outlet piece, and the
            // heights give each medium's row: cold, cold top, hot, circulation, and a circulation
            // value passed to the hot-water hygiene builder.
            PosY posYOut;
            int posHeightTWK, posHeightTWK_Top, posHeightTWW, posHeightTWZ, posHeightTWZAbdg;
            m_propDataTW.CalcOutLetPosition(out posYOut, out posHeightTWK, out posHeightTWK_Top, out posHeightTWW, out posHeightTWZ, out posHeightTWZAbdg,
                m_hygFlagTW, m_hygFlagTWW);

            // Same width-only early return as in AS0M. Nothing after it runs on the first pass.
            setQuderMinWidthsStd();
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;     // nur Breite soll im ersten Durchlauf berechnet werden

            HelpString = "AS1R()";

            // Creating a new container here discards anything from an earlier pass before this
            // variant fills it.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Generierung der Leitungen
            // Decken und Wand
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0,
                Angle.RECHTS, PosY.posBottom, 0, this);

            // These handles are shared by the cold, hot and circulation sections and are
            // reassigned in each one.
            Q_RasterObj_Base rasterTW_Interface2;
            Q_RasterObj_Base rasterTW_Interface3;
            Q_RasterObj_Base rasterTW_Abzweig;
            Q_RasterObj_Base rasterTW_Rohr;
            // Without cold-water hygiene, the cold line is built here from handles. With hygiene,
            // BuildArmatureGroupTW_HYG builds the whole cold part from the positions alone, with
            // no handle passed in.
            if (m_hygFlagTW == Hyg.NONE)
            {
                // The two cold interfaces sit at right offset 1, one at posBottom 0 and one at
                // posNext 1.
                rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0,
                    Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
                rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0,
                     Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
                // The cold T is placed at the computed outlet position posYOut / posHeightTWK and
                // opens upward.
                rasterTW_Abzweig = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0,
                    Angle.OBEN, PosX.posRight, 1, true, posYOut, posHeightTWK, true, this);
                // Only the last cold-water cuboid (m_bLastTW) gets an extra armature at right
                // offset 2, linked from the T. Otherwise the armature group attaches directly to
                // the T.
                if (m_bLastTW)
                {
                    rasterTW_Rohr = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0,
                        Angle.RECHTS, PosX.posRight, 2, true, posYOut, posHeightTWK, true, this);
                    m_rc.connect(rasterTW_Abzweig, rasterTW_Rohr, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    rasterTW_Rohr = rasterTW_Abzweig;
                }

                // The vertical cold line runs lower interface → T → upper interface, so the outlet
                // T sits inside the riser.
                m_rc.connect(rasterTW_Interface2, rasterTW_Abzweig, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(rasterTW_Abzweig, rasterTW_Interface3, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // TW-Kreis rechts
                BuildRightArmatureGroupTW(rasterTW_Rohr, posYOut, posHeightTWK, posHeightTWK_Top);
            }
            else
            {
                // The hygiene builder receives the outlet row and both cold heights, the same
                // values the non-hygiene path passes to BuildRightArmatureGroupTW.
                BuildArmatureGroupTW_HYG(posYOut, posHeightTWK, posHeightTWK_Top);
            }

            // TWW
            Q_RasterObj_Base rasterTW_Interface;
            // Stays 0 when TWW is unheated, and the circulation code below then sets it itself
            // from posHeightTWW.
            int wValveSr = 0;
            // With hot-water hygiene, BuildRightArmatureGroupTWW_HYG_DYN1 draws the hot line and
            // returns the valve row. That value is stored in wValveSr for the circulation section
            // below.
            if (m_hygFlagTWW != Hyg.NONE)
            {
                wValveSr = BuildRightArmatureGroupTWW_HYG_DYN1(posYOut, posHeightTWW, posHeightTWZAbdg);
            }
            else
            {
                // The unheated hot-water interfaces sit at center offset 0 and carry names so they
                // can be told apart from other interfaces.
                rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                    Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false,
                    "roInterD_AS1R", this);
                rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                   Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false,
                   "roInterU_AS1R", this);
                // When SpecialCase(0) holds, posHeightTWW drops by one, for example from 5 to 4.
                // special is set only if m_bTWWLeft is also true. The lowered height also feeds
                // wValveSr below: 4 − 1 = 3 instead of 4.
                bool special = false;
                if (SpecialCase(0))
                {
                    posHeightTWW--;
                    if (m_bTWWLeft)
                        special = true;
                }
                if (!special)
                {
                    // In the normal case, the hot T opens upward, and the last cuboid's armature
                    // goes to right offset 1.
                    rasterTW_Abzweig = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0,
                        Angle.OBEN, PosX.posCenter, 0, true, posYOut, posHeightTWW, true, "roT1_AS1R", this);
                    if (m_bLastTWW)
                    {
                        rasterTW_Rohr = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                             Angle.RECHTS, PosX.posRight, 1, true, posYOut, posHeightTWW, true, this);
                        m_rc.connect(rasterTW_Abzweig, rasterTW_Rohr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        rasterTW_Rohr = rasterTW_Abzweig;
                    }
                }
                else
                {
                    // In the special case, the T opens downward and the last cuboid's armature
                    // goes to left offset 1 instead.
                    rasterTW_Abzweig = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0,
                            Angle.UNTEN, PosX.posCenter, 0, true, posYOut, posHeightTWW, true, "roT1_AS1R", this);
                    if (m_bLastTWW)
                    {
                        rasterTW_Rohr = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                            Angle.RECHTS, PosX.posLeft, 1, true, posYOut, posHeightTWW, true, this);
                        m_rc.connect(rasterTW_Abzweig, rasterTW_Rohr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        rasterTW_Rohr = rasterTW_Abzweig;
                    }
                }

                // The hot riser is joined as T → upper interface and lower interface → T, so the T
                // sits inside it as on the cold side.
                m_rc.connect(rasterTW_Abzweig, rasterTW_Interface3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                // The hot-water armature group is chosen by the cold-water hygiene flag. This
                // branch runs only when hot water itself has no hygiene.
                m_rc.connect(rasterTW_Interface2, rasterTW_Abzweig, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // TWW-Kreis rechts
                if (m_hygFlagTW == Hyg.NONE)
                    BuildRightArmatureGroupTWW(rasterTW_Rohr, posYOut, posHeightTWW);
                else
                    BuildRightArmatureGroupTWW_HYG(rasterTW_Rohr, posYOut, posHeightTWW, true);
            }
            // TWZ mit Winkel und Umwaelzung

            if ((m_hygFlagTWW == Hyg.NONE)
                || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL)
                || (m_propDataTW.m_bCircType == CircType.UseCircTWW)
                )
            {

                // Circulation is drawn when hot water has no hygiene, or when CircType is
                // UseCircTWW_IL or UseCircTWW. Within that, StrandConnected gives only a straight
                // pass-through between two left interfaces, with no outlet.
                if (m_propDataTW.m_bCircType == CircType.StrandConnected)
                {
                    rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                        Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false,
                        "roInterD_AS1R", this);
                    rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                        Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false,
                        "roInterU_AS1R", this);
                    m_rc.connect(rasterTW_Interface2, rasterTW_Interface3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                else if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
                {
                    // For UseCircTWW, the lower interface is always placed. What comes next
                    // depends on whether the last medium flag includes hot water.
                    rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                        Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false,
                        "roInterD_AS1R", this);
                    // If hot water is included, the circulation turns off through an angle.
                    // Otherwise it passes through to an upper interface.
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))
                    {
                        // When hot water is unheated, wValveSr is derived here from posHeightTWW,
                        // for example 5 − 1 = 4. With hygiene, it keeps the value returned by the
                        // hygiene builder.
                        if (m_hygFlagTWW == Hyg.NONE)
                            wValveSr = posHeightTWW - 1;
                        // The angle at left offset 1 and the end at center sit on row wValveSr +
                        // 1. With posHeightTWW 5 that is row 5, the same row as the hot T.
                        rasterTW_Interface = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                            Angle.LINKS, PosX.posLeft, 1, true, posYOut, wValveSr + 1, false,
                            "roAng1_AS1R", this);
                        m_rc.connect(rasterTW_Interface2, rasterTW_Interface, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                        rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                            Angle.OBEN, PosX.posCenter, 0, true, posYOut, wValveSr + 1, true,
                            "roT1_AS1R", this);
                        // The chain is lower interface → angle → center end; no upper interface is
                        // placed on this path.
                        m_rc.connect(rasterTW_Interface, rasterTW_Abzweig, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else
                    {
                        rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                            Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false,
                            "roInterU_AS1R", this);
                        m_rc.connect(rasterTW_Interface2, rasterTW_Interface3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                }
                else if ((m_propDataTW.m_bCircType == CircType.Inliner) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL))
                {
                    // The inliner variants run the circulation at center offset 0, inside the
                    // hot-water position, rather than at the left.
                    rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                        Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false,
                        "roInterD_AS1R", this);
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))
                    {
                        if (m_hygFlagTWW == Hyg.NONE)
                            wValveSr = posHeightTWW - 1;
                        // The inliner end sits on row wValveSr itself. For example, unheated hot
                        // water with posHeightTWW 5 puts it at row 4, one row above the hot T.
                        rasterTW_Abzweig = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0,
                            Angle.OBEN, PosX.posCenter, 0, true, posYOut, wValveSr, true,
                            "roT1_AS1R", this);
                        m_rc.connect(rasterTW_Interface2, rasterTW_Abzweig, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else
                    {
                        // Without hot water in the last medium, the inliner passes straight
                        // through the center.
                        rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                             Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false,
                             "roInterU_AS1R", this);
                        m_rc.connect(rasterTW_Interface2, rasterTW_Interface3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                }
                else
                {
                    // Every other CircType gets a full circulation outlet. The interface and T
                    // names carry the _E suffix, unlike the other branches.
                    rasterTW_Interface2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                        Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false,
                        "roInterD_AS1R_E", this);
                    rasterTW_Interface3 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                        Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false,
                        "roInterU_AS1R_E", this);
                    // The circulation T is placed at posYOut / posHeightTWZ at left offset 1.
                    rasterTW_Abzweig = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0,
                        Angle.OBEN, PosX.posLeft, 1, true, posYOut, posHeightTWZ, true,
                        "roT1_AS1R_E", this);

                    // The circulation riser is joined lower interface → T → upper interface before
                    // the armature group is attached to the T.
                    m_rc.connect(rasterTW_Interface2, rasterTW_Abzweig, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    m_rc.connect(rasterTW_Abzweig, rasterTW_Interface3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    // TWZ-Kreis rechts
                    if (m_hygFlagTW == Hyg.NONE)
                        BuildRightArmatureGroupTWZ(rasterTW_Abzweig, posYOut, posHeightTWZ);
                    else
                        BuildRightArmatureGroupTWZ_HYG(rasterTW_Abzweig, posYOut, posHeightTWZ);
                }
            }

        }   // AS1R
    }
}
