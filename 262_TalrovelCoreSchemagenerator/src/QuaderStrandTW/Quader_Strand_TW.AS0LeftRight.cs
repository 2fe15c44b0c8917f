/*
 * Lays out the pipe schema of a source strand as symbols on a raster grid: a right-hand variant
 * (AS0R) and a left-hand variant (AS0L), built step for step alike. Each method first runs the
 * minimum-width step and may return there; otherwise it assigns a fresh Q_RasterContainer to m_rc,
 * draws the floor line and then places symbols with the setRaster_* calls and joins them with
 * connect. The TWK and TWW lines each get a riser from two bottom interfaces to a T on their own
 * top row, and a run from that T to an outlet at column 7. When their circulation option in
 * m_propDataTW is on, the run instead passes two forced branches with valves hanging down to row
 * 4. A TWZ line is added for three of the circulation types, and m_bLastTW inserts an extra
 * armature at column 2 on the TWK and TWW rows.
 */
using System.Windows.Forms;

using Talrovel.Core;
using Talrovel.Core.Schemagenerator;


namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
	public partial class Quader_Strand_TW : Quader_Strand
    {
        #region Source-Strand TW/TWW
        /// <summary>
        /// Builds the right-hand layout: horizontal runs are placed from the right edge
        /// (PosX.posRight) and the risers' T pieces point up (Angle.OBEN). Rows counted from the
        /// top are TWZ 0, TWW 1 and TWK 2, with valves in row 3 and branch ends in row 4.
        /// </summary>
        void AS0R()
        {
            PosY yPosOutlet;
            // Asks the property data for the outlet position and the TWK, TWW and TWZ heights that
            // go with the current TW and TWW hygiene flags.
            m_propDataTW.CalcOutLetPosition(out yPosOutlet, out int posHeightTWK, out int posHeightTWK_Top, out int posHeightTWW, out int posHeightTWZ, out int posHeightTWZAbdg, m_hygFlagTW, m_hygFlagTWW);

            setQuderMinWidthsStd();	// Mindestbreiten Abhängigkeit von Ab/Zweigen, TWZ, TWG, TWW und FBH !!!!!
            // In the minimum-width-only mode the method stops after the width step, so no raster
            // is built and m_rc is left as it was.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return;
            HelpString = "AS1R()";

            // The container is sized by the strand height and the left and right widths, read
            // after the minimum-width step has run; assigning it to m_rc means the symbols below
            // go into this new container, not into any earlier one.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // The floor line is laid across the full width in the bottom row with medium GESCHOSS,
            // beneath all the pipe symbols.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // Vorlaufleitung:---------------------------------------------------
            int yVL = 2;
            // yVL is the top-relative row of the TWK run (2), and xAbzweig is the column of the
            // first forced branch; the second one sits at xAbzweig + 1, so columns 3 and 4 for
            // TWK.
            int xAbzweig = 3;

            // The riser starts with two interfaces in column 1 from the right: one at the bottom
            // row and one on the row next to it (PosY.posNext, 1).
            Q_RasterObj_Base vl_in = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
            Q_RasterObj_Base vl_down_rr = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
            // The T at the top of the riser joins the vertical feed with the horizontal run on row
            // yVL.
            Q_RasterObj_Base vl_up = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posTop, yVL, true, this);
            Q_RasterObj_Base vl_up_rr;
            // Only for the last TW strand does the run pass an extra armature at column 2 before
            // going on; otherwise the run starts straight at the T.
            if (m_bLastTW)
            {
                vl_up_rr = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vl_up, vl_up_rr, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else vl_up_rr = vl_up;	 // Zuordnung für die Ergänzung für das letzte Element des Teilers

            ImageSubType zwangs1Type_TW;
            ImageSubType zwangs2Type_TW;
            // The dynamic flag picks between the dyn and plain image types for the two forced
            // branches; the rest of the branch geometry stays the same.
            if (m_propDataTW.m_bDynamicStroemungsteilerTW == true)
            {
                zwangs1Type_TW = ImageSubType.TW_ZwangsAbzweig_dyn3;
                zwangs2Type_TW = ImageSubType.TW_ZwangsAbzweig_dyn2;
            }
            else
            {
                zwangs1Type_TW = ImageSubType.TW_ZwangsAbzweig3;
                zwangs2Type_TW = ImageSubType.TW_ZwangsAbzweig2;
            }


            // The outlet is an end armature at column 7 on the same row, pointing left back toward
            // the T, so every route of the run below ends here.
            Q_RasterObj_Base vl_out = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 7, true, PosY.posTop, yVL, true, this);
            // With TW circulation the run goes T (or armature) → branch 1 → branch 2 → outlet;
            // without it the T (or armature) is joined to the outlet directly.
            if (m_propDataTW.m_bUseCircTW == true)
            {
                Q_RasterObj_Base zwang1 = m_rc.setRaster_T(zwangs1Type_TW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, xAbzweig, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vl_up_rr, zwang1, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base zwang2 = m_rc.setRaster_T(zwangs2Type_TW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, xAbzweig + 1, true, PosY.posTop, yVL, true, this);
                m_rc.connect(zwang1, zwang2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                m_rc.connect(zwang2, vl_out, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // Below each forced branch a valve of the type in m_VAVTW sits one row lower (yVL
                // + 1 = 3), and an end piece follows in row 4, so each branch hangs two symbols
                // down.
                Q_RasterObj_Base vav2_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.OBEN, PosX.posRight, xAbzweig, true, PosY.posTop, yVL + 1, true, this);
                m_rc.connect(zwang1, vav2_Down, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base vav3_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.OBEN, PosX.posRight, xAbzweig + 1, true, PosY.posTop, yVL + 1, true, this);
                m_rc.connect(zwang2, vav3_Down, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base pArm3_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posRight, xAbzweig, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav2_Down, pArm3_Up, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base pArm2_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posRight, xAbzweig + 1, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav3_Down, pArm2_Up, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
                m_rc.connect(vl_up_rr, vl_out, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // The vertical riser is connected last: bottom interface → T → second interface, using
            // the objects placed above.
            m_rc.connect(vl_in, vl_up, ImageSubType.TW_Rohr, Medium.TWK, 0);
            m_rc.connect(vl_up, vl_down_rr, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // The TWW line reuses the locals: it runs on row 1, one row above TWK.
            yVL = 1;
            xAbzweig = 3;

            // The TWW riser sits at the centre column (PosX.posCenter, offset 0), between the TWK
            // riser on the right and the TWZ riser on the left.
            Q_RasterObj_Base vlw_in = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
            Q_RasterObj_Base vlw_down_rr = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            Q_RasterObj_Base vlw_up = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posTop, yVL, true, this);
            Q_RasterObj_Base vlw_up_rr;
            if (m_bLastTW)
            {
                vlw_up_rr = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRight, 2, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vlw_up, vlw_up_rr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
                vlw_up_rr = vlw_up;	// Zuordnung für die Ergänzung für das letzte Element des Teilers

            // Like the TWK outlet, the TWW outlet is an end armature at column 7 from the right on
            // the TWW row.
            Q_RasterObj_Base vlw_out = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 7, true, PosY.posTop, yVL, true, this);
            // TWW circulation depends on the circulation type, not on a flag of its own, and here
            // the dyn image types are used with no choice by the dynamic flag.
            if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {	// Es muss eine Zirkulation für den TWW-Strang geben
                // The TWW forced branches use the fixed columns 5 and 6, right after the TWK
                // branches at 3 and 4, so the two sets of vertical drops do not share columns.
                Q_RasterObj_Base zwang1W = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn3, Medium.TWW, 0, Angle.RECHTS, PosX.posRight, 5, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vlw_up_rr, zwang1W, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base zwang2W = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW, 0, Angle.RECHTS, PosX.posRight, 6, true, PosY.posTop, yVL, true, this);
                m_rc.connect(zwang1W, zwang2W, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                m_rc.connect(zwang2W, vlw_out, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // The TWW valves are placed at yVL + 2 = 3, the same row as the TWK valves (2 + 1
                // = 3), so both sets of valves line up in row 3 and both end pieces in row 4.
                Q_RasterObj_Base vav2W_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 5, true, PosY.posTop, yVL + 2, true, this);
                m_rc.connect(zwang1W, vav2W_Down, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base vav3W_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 6, true, PosY.posTop, yVL + 2, true, this);
                m_rc.connect(zwang2W, vav3W_Down, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base pArm3W_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 5, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav2W_Down, pArm3W_Up, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base pArm2W_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 6, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav3W_Down, pArm2W_Up, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
                m_rc.connect(vlw_up_rr, vlw_out, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // Same vertical order as for TWK: bottom interface → T → second interface.
            m_rc.connect(vlw_in, vlw_up, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            m_rc.connect(vlw_up, vlw_down_rr, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // The TWZ line is drawn for StrandConnected, FlatConnected and UseCircTWW; for any
            // other circulation type the strand has only TWK and TWW.
            if (m_propDataTW.m_bCircType == CircType.StrandConnected || m_propDataTW.m_bCircType == CircType.FlatConnected || m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {
                // TWZ takes the top row 0, above TWW (1) and TWK (2).
                yVL = 0;

                // The TWZ riser sits in column 1 from the left, with the same two-interface start
                // as the other risers.
                Q_RasterObj_Base vlz_in = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                Q_RasterObj_Base vlz_down_rr = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                Q_RasterObj_Base vlz_up = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.OBEN, PosX.posLeft, 1, true, PosY.posTop, yVL, true, this);
                // The TWZ run has no branches or last-strand armature: it goes from the T straight
                // to an end armature at column 7 from the right.
                Q_RasterObj_Base vlz_out = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, 7, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vlz_up, vlz_out, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                m_rc.connect(vlz_in, vlz_up, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                m_rc.connect(vlz_up, vlz_down_rr, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            }   // Strang Z -------------------------------------------------


        } // AS0R
        /// <summary>
        /// Builds the left-hand layout in the same steps and with the same rows and columns as
        /// AS0R. The horizontal runs are placed from the left edge (PosX.posLeft), the risers' T
        /// pieces point down (Angle.UNTEN), and the TW branches use the image types without the 3
        /// suffix.
        /// </summary>
        void AS0L()
        {
            PosY yPosOutlet;
            m_propDataTW.CalcOutLetPosition(out yPosOutlet, out int posHeightTWK, out int posHeightTWK_Top, out int posHeightTWW, out int posHeightTWZ, out int posHeightTWZAbdg, m_hygFlagTW, m_hygFlagTWW);

            setQuderMinWidthsStd();	// Mindestbreiten Abhängigkeit von Ab/Zweigen, TWZ, TWG, TWW und FBH !!!!!
            // As in AS0R, the minimum-width-only mode ends the method here, before any raster is
            // built.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return;
            HelpString = "AS1R()";

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // Vorlaufleitung:---------------------------------------------------
            int yVL = 2;
            int xAbzweig = 3;

            // The TWK interfaces are placed from the right edge, as in AS0R, while the T,
            // armatures, branches and outlet on the TWK row are placed from the left edge.
            Q_RasterObj_Base vl_in = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
            Q_RasterObj_Base vl_down_rr = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
            // Here the T points down (Angle.UNTEN), where AS0R points it up.
            Q_RasterObj_Base vl_up = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posTop, yVL, true, this);
            Q_RasterObj_Base vl_up_rr;
            if (m_bLastTW)
            {
                // The last-strand armature sits at column 2 from the left, so the run still goes T
                // → armature → branches → outlet, counted from the left edge.
                vl_up_rr = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vl_up, vl_up_rr, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else vl_up_rr = vl_up;	 // Zuordnung für die Ergänzung für das letzte Element des Teilers

            ImageSubType zwangs1Type_TW;
            ImageSubType zwangs2Type_TW;
            // The left-hand variant uses TW_ZwangsAbzweig_dyn and TW_ZwangsAbzweig for the first
            // branch, where AS0R uses the types ending in 3; the second branch type is the same in
            // both variants.
            if (m_propDataTW.m_bDynamicStroemungsteilerTW == true)
            {
                zwangs1Type_TW = ImageSubType.TW_ZwangsAbzweig_dyn;
                zwangs2Type_TW = ImageSubType.TW_ZwangsAbzweig_dyn2;
            }
            else
            {
                zwangs1Type_TW = ImageSubType.TW_ZwangsAbzweig;
                zwangs2Type_TW = ImageSubType.TW_ZwangsAbzweig2;
            }


            // The TWK outlet sits at column 7 from the left, mirroring the one at column 7 from
            // the right in AS0R.
            Q_RasterObj_Base vl_out = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, yVL, true, this);
            if (m_propDataTW.m_bUseCircTW == true)
            {
                // The two TWK forced branches and their valves and end pieces sit at columns 3 and
                // 4 from the left.
                Q_RasterObj_Base zwang1 = m_rc.setRaster_T(zwangs1Type_TW, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, xAbzweig, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vl_up_rr, zwang1, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base zwang2 = m_rc.setRaster_T(zwangs2Type_TW, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, xAbzweig + 1, true, PosY.posTop, yVL, true, this);
                m_rc.connect(zwang1, zwang2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                m_rc.connect(zwang2, vl_out, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base vav2_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.OBEN, PosX.posLeft, xAbzweig, true, PosY.posTop, yVL + 1, true, this);
                m_rc.connect(zwang1, vav2_Down, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base vav3_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.OBEN, PosX.posLeft, xAbzweig + 1, true, PosY.posTop, yVL + 1, true, this);
                m_rc.connect(zwang2, vav3_Down, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base pArm3_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posLeft, xAbzweig, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav2_Down, pArm3_Up, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base pArm2_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posLeft, xAbzweig + 1, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav3_Down, pArm2_Up, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
                m_rc.connect(vl_up_rr, vl_out, ImageSubType.TW_Rohr, Medium.TWK, 0);

            m_rc.connect(vl_in, vl_up, ImageSubType.TW_Rohr, Medium.TWK, 0);
            m_rc.connect(vl_up, vl_down_rr, ImageSubType.TW_Rohr, Medium.TWK, 0);

            yVL = 1;
            xAbzweig = 3;

            Q_RasterObj_Base vlw_in = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
            Q_RasterObj_Base vlw_down_rr = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            // The TWW T at the centre column also points down here.
            Q_RasterObj_Base vlw_up = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, yVL, true, this);
            Q_RasterObj_Base vlw_up_rr;
            if (m_bLastTW)
            {
                vlw_up_rr = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vlw_up, vlw_up_rr, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
                vlw_up_rr = vlw_up;	// Zuordnung für die Ergänzung für das letzte Element des Teilers

            // The TWW outlet sits at column 7 from the left on row 1.
            Q_RasterObj_Base vlw_out = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, yVL, true, this);
            if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {	// Es muss eine Zirkulation für den TWW-Strang geben
                // The first TWW forced branch uses TWW_ZwangsAbzweig_dyn here, where AS0R uses
                // TWW_ZwangsAbzweig_dyn3; columns 5 and 6 are counted from the left.
                Q_RasterObj_Base zwang1W = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 5, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vlw_up_rr, zwang1W, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base zwang2W = m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 6, true, PosY.posTop, yVL, true, this);
                m_rc.connect(zwang1W, zwang2W, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                m_rc.connect(zwang2W, vlw_out, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base vav2W_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 5, true, PosY.posTop, yVL + 2, true, this);
                m_rc.connect(zwang1W, vav2W_Down, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base vav3W_Down = m_rc.setRaster_Armature(m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 6, true, PosY.posTop, yVL + 2, true, this);
                m_rc.connect(zwang2W, vav3W_Down, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base pArm3W_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 5, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav2W_Down, pArm3W_Up, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base pArm2W_Up = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 6, true, PosY.posTop, 4, true, this);
                m_rc.connect(vav3W_Down, pArm2W_Up, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
                m_rc.connect(vlw_up_rr, vlw_out, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            m_rc.connect(vlw_in, vlw_up, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            m_rc.connect(vlw_up, vlw_down_rr, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // The same three circulation types as in AS0R switch on the TWZ line; since each part
            // of the condition is a plain enum comparison, both operators used here give the same
            // result.
            if (m_propDataTW.m_bCircType == CircType.StrandConnected || m_propDataTW.m_bCircType == CircType.FlatConnected | m_propDataTW.m_bCircType == CircType.UseCircTWW)
            {
                yVL = 0;

                Q_RasterObj_Base vlz_in = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                Q_RasterObj_Base vlz_down_rr = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                // The TWZ T also points down here.
                Q_RasterObj_Base vlz_up = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posTop, yVL, true, this);
                // Unlike AS0R, the TWZ outlet is counted from the left edge, so riser and outlet
                // are both measured from the left.
                Q_RasterObj_Base vlz_out = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, yVL, true, this);
                m_rc.connect(vlz_up, vlz_out, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                m_rc.connect(vlz_in, vlz_up, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                m_rc.connect(vlz_up, vlz_down_rr, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            }   // Strang Z -------------------------------------------------


        } // AS0L
        #endregion Source-Strand TW/TWW
    }
}
