/*
 * Builds the armature groups of the Quader_Strand_TW schema by placing raster elements through
 * m_rc.setRaster_ calls and passing each new element to m_rc.connect together with the element
 * placed just before it, starting from the knot given as roKnot1. The left and right TWK_HYG_SPUEL
 * builders lay a vertical chain from a bottom knot or a sideways chain from a top knot. Each of
 * them finishes with either a terminal Anschlussteil piece or an interface at the outer column,
 * chosen by m_propDataTW.m_bOnlyConnection. The TWW_HYG builder does the same for TWW with three
 * armatures taken from m_propDataTW, and can hand the whole build to the LRR or LRL builders
 * first. Row positions are offsets from posHeight1, except for bottom-row pieces, which use fixed
 * rows at PosY.posBottom.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public partial class Quader_Strand_TW :  Quader_Strand
    {
        #region private methods


           


        #region Funktion BuildLeftArmatureGroupTWK_HYG_SPUEL
        /// <summary>
        /// Places the TWK chain on the left side for roKnot1, at PosX.posLeft in column 4.
        /// PosY.posBottom selects the bottom layout, which steps through decreasing rows; any other
        /// posT value selects the top layout, which stays on the knot's row.
        /// </summary>
        private void BuildLeftArmatureGroupTWK_HYG_SPUEL(Q_RasterObj_Base roKnot1, PosY posT,
            int posHeight1)
        {
            // Set before any element is placed, so HelpString names this builder for the whole
            // time its setRaster and connect calls run.
            this.HelpString = "BuildLeftArmatureGroupTWK_HYG_SPUEL";
            Q_RasterObj_Base roAng1;
            Q_RasterObj_Base roArm1;
            Q_RasterObj_Base roArm2;
            Q_RasterObj_Base roArm3;
            Q_RasterObj_Base roInterX;
            Q_RasterObj_Base roAng2;
            Q_RasterObj_Base roInterR;
            // Bottom layout example with posHeight1 = 10: the angle sits at row 10, the three
            // armatures at rows 8, 7 and 6, and an end piece, if chosen, at row 4. Rows 9 and 5
            // receive no element here.
            if (posT == PosY.posBottom)
            {
                // The angle is the only element in this branch connected to roKnot1; every later
                // element connects to the one placed just before it.
                roAng1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS,
                    PosX.posLeft, (int)4, true, posT, posHeight1, true, "roAng1", this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // Only the first armature uses the configured m_propDataTW.m_VAVTW subtype; the
                // next two are plain TW_Rohr pieces placed as armatures.
                roArm1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.OBEN,
                    PosX.posLeft, (int)4, true, posT, posHeight1 - 2, true, "roArm1", this);
                m_rc.connect(roAng1, roArm1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                roArm2 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN,
                    PosX.posLeft, (int)4, true, posT, posHeight1 - 3, true, "roArm2", this);
                m_rc.connect(roArm1, roArm2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                roArm3 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN,
                    PosX.posLeft, (int)4, true, posT, posHeight1 - 4, true, "roArm3", this);
                m_rc.connect(roArm2, roArm3, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // m_bOnlyConnection chooses the ending: either a terminal Anschlussteil piece at
                // posHeight1 - 6, or a second angle plus an interface at the far-left column.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    // Column 4 matches the chain, so the end piece stays in the same vertical line
                    // as roArm1 to roArm3.
                    roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil,
                        Medium.TWK, 0, Angle.OBEN, PosX.posLeft, (int)4, true, posT,
                        posHeight1 - 6, false, "roInterX", this);
                    m_rc.connect(roArm3, roInterX, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    // roAng2 and roInterR are placed at fixed row 0 of PosY.posBottom instead of
                    // at an offset from posHeight1, so this ending does not move when posHeight1
                    // changes.
                    roAng2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS,
                        PosX.posLeft, (int)4, true, PosY.posBottom, 0, true, "roAng2", this);
                    m_rc.connect(roArm3, roAng2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    // The interface at PosX.posLeftMax, column 0, is the last element; nothing
                    // further is connected to it here.
                    roInterR = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                        PosX.posLeftMax, 0, true, PosY.posBottom, 0, false, false, "roInterR", this);
                    m_rc.connect(roAng2, roInterR, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            }// Ende bottom
            else
            {
                // Top layout: a single m_VAVTW armature on the knot's row, connected directly to
                // roKnot1 with no preceding angle.
                roArm1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.LINKS,
                    PosX.posLeft, (int)4, true, posT, posHeight1, true, "roArm1_L", this);
                m_rc.connect(roKnot1, roArm1, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // Same choice of ending as in the bottom layout, but both endings stay on row
                // posHeight1.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    // The end piece moves sideways to column 5, beside the armature in column 4,
                    // instead of changing row.
                    roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil,
                        Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, (int)5, true, posT,
                        posHeight1, false, this);
                    m_rc.connect(roArm1, roInterX, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    // Unlike the bottom interface, this one uses posT and posHeight1 rather than a
                    // fixed bottom row.
                    roInterR = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS,
                        PosX.posLeftMax, 0, true, posT, posHeight1, false, false, this);
                    m_rc.connect(roArm1, roInterR, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            } // Ende top
        } // *** Ende BuildLeftArmatureGroupTWK_HYG_SPUEL ***
        #endregion

        #region  Function BuildRightArmatureGroupTWK_HYG_SPUEL
        /// <summary>
        /// Mirrors the left builder on the PosX.posRight side with the same bottom-layout row
        /// offsets. In the top layout the armature sits in column 3 and the end piece in column 4,
        /// one column lower than the left side's 4 and 5.
        /// </summary>
        private void BuildRightArmatureGroupTWK_HYG_SPUEL(Q_RasterObj_Base roKnot1, PosY posT,
            int posHeight1)
        {
            Q_RasterObj_Base roAng1;
            Q_RasterObj_Base roArm1;
            Q_RasterObj_Base roArm2;
            Q_RasterObj_Base roArm3;
            Q_RasterObj_Base roInterX;
            Q_RasterObj_Base roAng2;
            Q_RasterObj_Base roInterR;
            this.HelpString = "BuildRightArmatureGroupTWK_HYG_SPUEL";
            if (posT == PosY.posBottom)
            {
                // The bottom angle uses Angle.OBEN where the left side uses Angle.LINKS. The
                // armatures and the end piece use the same posHeight1 - 2, - 3, - 4 and - 6 rows
                // as the left side.
                roAng1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN,
                    PosX.posRight, (int)4, true, posT, posHeight1, true, "roAng1", this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // These setRaster_Armature calls use the overload without a label string, unlike
                // the left side's roArm1 to roArm3.
                roArm1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.OBEN,
                    PosX.posRight, (int)4, true, posT, posHeight1 - 2, true, this);
                m_rc.connect(roAng1, roArm1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                roArm2 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN,
                    PosX.posRight, (int)4, true, posT, posHeight1 - 3, true, this);
                m_rc.connect(roArm1, roArm2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                roArm3 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN,
                    PosX.posRight, (int)4, true, posT, posHeight1 - 4, true, this);
                m_rc.connect(roArm2, roArm3, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // The ending choice mirrors the left builder, with positions at PosX.posRight and
                // PosX.posRightMax.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil,
                        Medium.TWK, 0, Angle.OBEN, PosX.posRight, (int)4, true,
                        posT, posHeight1 - 6, false, this);
                    m_rc.connect(roArm3, roInterX, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    // The second angle uses Angle.UNTEN where the left side uses Angle.RECHTS, and
                    // it again sits at fixed row 0 of PosY.posBottom.
                    roAng2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN,
                        PosX.posRight, (int)4, true, PosY.posBottom, 0, true, "roAng2", this);
                    m_rc.connect(roArm3, roAng2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    roInterR = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                        PosX.posRightMax, 0, true, PosY.posBottom, 0, false, false, this);
                    m_rc.connect(roAng2, roInterR, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            }
            else
            {
                // The top armature sits in column 3 on the knot's row, and whichever ending
                // follows stays on row posHeight1.
                roArm1 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS,
                    PosX.posRight, (int)3, true, posT, posHeight1, true, this);
                m_rc.connect(roKnot1, roArm1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                if (m_propDataTW.m_bOnlyConnection)
                {
                    // Column 4 puts the end piece one column beyond the armature in column 3.
                    roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil,
                        Medium.TWK, 0, Angle.LINKS, PosX.posRight, (int)4, true, posT,
                        posHeight1, false, this);
                    m_rc.connect(roArm1, roInterX, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    // The interface at PosX.posRightMax on the knot's row is connected directly
                    // from the single armature.
                    roInterR = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                        PosX.posRightMax, 0, true, posT, posHeight1, false, false, this);
                    m_rc.connect(roArm1, roInterR, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            }
        } // *** Ende BuildRightArmatureGroupTWK_HYG_SPUEL ***
        #endregion

        #region  Function BuildRightArmatureGroupTWW

        /// <summary>
        /// Builds the TWW chain of three armatures taken from m_propDataTW.m_TWW1, m_TWW2 and
        /// m_TWW3. When bSwitch is true and m_circFlag is Circ.LRR or Circ.LRL, the whole build
        /// goes to the matching builder and this method returns without placing anything. Any other
        /// flag, or bSwitch false, continues with the standard layout.
        /// </summary>
        private void BuildRightArmatureGroupTWW_HYG(Q_RasterObj_Base roKnot1, PosY posT,
            int posHeight1, bool bSwitch)
        {
            Q_RasterObj_Base roAng1;
            Q_RasterObj_Base roTWW1;
            Q_RasterObj_Base roTWW2;
            Q_RasterObj_Base roTWW3;
            Q_RasterObj_Base roInterX;
            Q_RasterObj_Base roAng2;
            Q_RasterObj_Base roInterZ;
            Q_RasterObj_Base roInterX2;
            Q_RasterObj_Base roAng3;
            Q_RasterObj_Base roAng4;
            Q_RasterObj_Base roAng5;

            // *** Sonderfunktion
            if (bSwitch)
            {
                // Only two Circ values divert the build. The return after each call keeps the
                // standard layout below from also being built for the same knot.
                switch (m_circFlag)
                {
                    case Circ.LRR:
                        this.BuildArmatureGroupTWW_HYG_LRR(roKnot1, posT, posHeight1);
                        return;
                    case Circ.LRL:
                        this.BuildArmatureGroupTWW_HYG_LRL(roKnot1, posT, posHeight1);
                        return;
                    default:
                        break;
                }
            }
            // Assigned only on the standard path after the switch, so this method does not set
            // HelpString when the build is diverted.
            this.HelpString = "BuildRightArmatureGroupTWW_HYG";
            if (posT == PosY.posBottom)
            {
                // Bottom layout: the angle sits in column 3 on row posHeight1 and the armatures
                // fill the next three rows. With posHeight1 = 10 that gives rows 10, 9, 8 and 7,
                // stepping by 1 where the TWK builders start at - 2.
                roAng1 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN,
                    PosX.posRight, (int)3, true, posT, posHeight1, true, "roAng1", this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                // Each TWW armature's subtype comes from m_propDataTW, so the property data
                // decides which armature image is placed.
                roTWW1 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.OBEN, PosX.posRight,
                    (int)3, true, posT, posHeight1 - 1, true, this);
                m_rc.connect(roAng1, roTWW1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                roTWW2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.OBEN, PosX.posRight,
                    (int)3, true, posT, posHeight1 - 2, true, this);
                m_rc.connect(roTWW1, roTWW2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                roTWW3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0,
                    Angle.OBEN, PosX.posRight, (int)3, true, posT, posHeight1 - 3, true,
                    this);
                m_rc.connect(roTWW2, roTWW3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // With only a connection, the end piece always lands at posHeight1 - 5.
                // FlatConnected circulation inserts a TWW_AnbindungZirkulation armature at
                // posHeight1 - 4 before it; otherwise that row stays empty and the end piece
                // connects straight to roTWW3.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                    {
                        roAng5 = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW,
                            0, Angle.UNTEN, PosX.posRight, (int)3, true, posT,
                            posHeight1 - 4, true, this);
                        m_rc.connect(roTWW3, roAng5, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW,
                            0, Angle.OBEN, PosX.posRight, (int)3,
                            true, posT, posHeight1 - 5, false, this);
                        m_rc.connect(roAng5, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil,
                            Medium.TWW, 0, Angle.OBEN, PosX.posRight, (int)3, true,
                            posT, posHeight1 - 5, false, this);
                        m_rc.connect(roTWW3, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                }
                else
                {
                    // Without only a connection, the ending lies on row 1 of PosY.posBottom.
                    // accessMid gives one angle and one interface at posRightMax. Any other access
                    // places a TWW_Abzweig T-piece connected to two interfaces, one at posRightMax
                    // and one at posLeftMax.
                    if (m_propDataTW.m_Access == Access.accessMid)
                    {
                        roAng2 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN,
                            PosX.posRight, (int)3, true, PosY.posBottom, 1, true, "roAng2", this);
                        m_rc.connect(roTWW3, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roInterZ = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                            Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 1, false, false, this);
                        m_rc.connect(roAng2, roInterZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        // The T-piece is held in roAng2 and is connected twice, to roInterZ and to
                        // roInterX2.
                        roAng2 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.LINKS,
                            PosX.posRight, (int)3, true, PosY.posBottom, 1, false, this);
                        m_rc.connect(roTWW3, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roInterZ = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                            PosX.posRightMax, 0, true, PosY.posBottom, 1, false, false, this);
                        m_rc.connect(roAng2, roInterZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roInterX2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                            PosX.posLeftMax, 0, true, PosY.posBottom, 1, false, false, this);
                        m_rc.connect(roAng2, roInterX2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                }
            }
            else // *** TOP
            {
                // Top layout. The left-side special case is checked only when m_bOnlyConnection is
                // false, so with only a connection the chain is always built on the right.
                if (!m_propDataTW.m_bOnlyConnection)
                {
                    // SpecialCase(0) and m_bTWWLeft must both be true. In that case the chain runs
                    // at PosX.posLeft in columns 3, 4 and 5 on row posHeight1 and ends at a
                    // posLeftMax interface.
                    if (SpecialCase(0) && m_bTWWLeft)
                    {
                        roTWW1 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1,
                            Medium.TWW, 0, Angle.LINKS, PosX.posLeft, (int)3,
                            true, posT, posHeight1, true, this);
                        m_rc.connect(roKnot1, roTWW1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roTWW2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0,
                            Angle.LINKS, PosX.posLeft, (int)4, true, posT, posHeight1, true, this);
                        m_rc.connect(roTWW1, roTWW2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roTWW3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0,
                            Angle.LINKS, PosX.posLeft, (int)5, true,
                            posT, posHeight1, true, this);
                        m_rc.connect(roTWW2, roTWW3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roInterX = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                            PosX.posLeftMax, 0, true, posT, posHeight1, false, false, this);
                        m_rc.connect(roTWW3, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        // Returning here skips the right-side chain below, which would otherwise
                        // place a second set of TWW armatures for the same knot.
                        return;
                    }
                }
                // Standard top chain: the three armatures sit side by side on row posHeight1 in
                // columns 3, 4 and 5 at PosX.posRight.
                roTWW1 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0,
                    Angle.LINKS, PosX.posRight, (int)3,
                    true, posT, posHeight1, true, this);
                m_rc.connect(roKnot1, roTWW1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                roTWW2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS,
                    PosX.posRight, (int)4, true, posT,
                    posHeight1, true, this);
                m_rc.connect(roTWW1, roTWW2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                roTWW3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0,
                    Angle.LINKS, PosX.posRight, (int)5, true,
                    posT, posHeight1, true, this);
                m_rc.connect(roTWW2, roTWW3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                // With FlatConnected circulation, column 6 holds the TWW_AnbindungZirkulation
                // armature and column 7 the end piece. Otherwise the end piece still goes to
                // column 7 and column 6 receives no element.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                    {
                        roAng5 = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation,
                            Medium.TWW, 0, Angle.RECHTS, PosX.posRight,
                            (int)6, true, posT, posHeight1, true, this);
                        m_rc.connect(roTWW3, roAng5, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil,
                            Medium.TWW, 0, Angle.LINKS, PosX.posRight,
                            (int)7, true, posT, posHeight1, false, this);
                        m_rc.connect(roAng5, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        roInterX = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil,
                            Medium.TWW, 0, Angle.LINKS, PosX.posRight,
                            (int)7, true, posT, posHeight1, false, this);
                        m_rc.connect(roTWW3, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                }
                else
                {
                    // accessMid ends directly at a posRightMax interface on the knot's row. The
                    // other access values choose their ending by circulation type and m_hygFlagTW.
                    if (m_propDataTW.m_Access == Access.accessMid)
                    {
                        roInterX = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                            PosX.posRightMax, 0, true, posT, posHeight1,
                            false, false, this);
                        m_rc.connect(roTWW3, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        // Taken for FlatConnected circulation or a Hyg.R or Hyg.L flag. Only Hyg.L
                        // takes the detour to the left, so Hyg.R, and FlatConnected without Hyg.L,
                        // end at posRightMax.
                        if (m_propDataTW.m_bCircType == CircType.FlatConnected ||
                            m_hygFlagTW == Hyg.R || m_hygFlagTW == Hyg.L)
                        {
                            if (m_hygFlagTW == Hyg.L)
                            {
                                // Hyg.L detour, for example with posHeight1 = 10: angles in column
                                // 6 at rows 10 and 9 on the right, then in column 2 at rows 9 and
                                // 10 on the left, ending at a posLeftMax interface on row 10. The
                                // crossing therefore runs on row posHeight1 - 1.
                                roAng2 = m_rc.setRaster_Angle(
                                    ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.RECHTS,
                                    PosX.posRight, (int)6, true, posT, posHeight1, true,
                                    "roAng2", this);
                                m_rc.connect(roTWW3, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                                roAng3 = m_rc.setRaster_Angle(
                                    ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN,
                                    PosX.posRight, (int)6, true, posT, posHeight1 - 1,
                                    true, "roAng3", this);
                                m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                                roAng4 = m_rc.setRaster_Angle(
                                    ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS,
                                    PosX.posLeft, (int)2, true, posT, posHeight1 - 1, true,
                                    "roAng3", this);
                                m_rc.connect(roAng3, roAng4, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                                // This fourth angle is held in roInterZ and is the element the
                                // posLeftMax interface connects from. The last three angles share
                                // the label string roAng3.
                                roInterZ = m_rc.setRaster_Angle(
                                    ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.RECHTS,
                                    PosX.posLeft, (int)2, true, posT, posHeight1, true,
                                    "roAng3", this);
                                m_rc.connect(roAng4, roInterZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                                roInterX2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                                    PosX.posLeftMax, 0, true, posT, posHeight1,
                                    false, false, this);
                                m_rc.connect(roInterZ, roInterX2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            }
                            else
                            {
                                // Hyg.R, or FlatConnected without Hyg.L: a single interface at
                                // posRightMax on the knot's row, connected straight from roTWW3.
                                roInterX = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW,
                                    0, Angle.LINKS, PosX.posRightMax, 0,
                                    true, posT, posHeight1, false, false, this);
                                m_rc.connect(roTWW3, roInterX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            }
                        }
                        else
                        {
                            // Remaining case: an angle in column 6 on row posHeight1 leads to a
                            // TWW_Abzweig T-piece on row posHeight1 - 1. The T-piece connects to
                            // two interfaces on that row, at posRightMax and posLeftMax, like the
                            // bottom layout's T ending but with rows derived from posHeight1.
                            roAng2 = m_rc.setRaster_Angle(
                                ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.RECHTS,
                                PosX.posRight, (int)6, true, posT, posHeight1, true,
                                "roAng2", this);
                            m_rc.connect(roTWW3, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            roAng3 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig,
                                Medium.TWW, 0, Angle.RECHTS,
                                PosX.posRight, (int)6, true, posT,
                                posHeight1 - 1, false, this);
                            m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            roInterZ = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                Angle.LINKS, PosX.posRightMax, 0, true, posT,
                                posHeight1 - 1, false, false, this);
                            m_rc.connect(roAng3, roInterZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            // Both interfaces connect from the T-piece roAng3, so neither is
                            // chained to the other.
                            roInterX2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                                PosX.posLeftMax, 0, true, posT, posHeight1 - 1, false, false, this);
                            m_rc.connect(roAng3, roInterX2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        }
                    }
                }
            }
        } // *** Ende BuildRightArmatureGroupTWW ***
        #endregion

        #endregion private methods
    }
}
