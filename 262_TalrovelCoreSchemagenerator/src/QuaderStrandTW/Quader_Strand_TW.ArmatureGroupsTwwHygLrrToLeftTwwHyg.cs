/*
 * Builds pieces of a raster layout for Quader_Strand_TW by placing armatures, angles, T pieces,
 * end pieces and interfaces through m_rc, and linking each new object to the one before it with
 * m_rc.connect, starting from the caller's roKnot1. Each method first branches on whether posT is
 * PosY.posBottom. It then branches on m_propDataTW (m_bOnlyConnection, m_bCircType, m_Access) and
 * on m_hygFlagTW, SpecialCase(0) and m_bTWWRight, which together choose the columns (a PosX plus
 * an offset) and the rows relative to posHeight1. BuildLeftArmatureGroupTWW_HYG can hand off to
 * BuildArmatureGroupTWW_HYG_LRR, which in turn hands its bottom only-connection case to
 * BuildRightArmatureGroupTWW_HYG. The methods return nothing; their effects are the objects placed
 * through m_rc, HelpString and, in one branch, the Angle of roKnot1. Every connect call follows
 * the placement of both of its ends, and a local such as roTmp is reused only after its earlier
 * object has been connected.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public partial class Quader_Strand_TW : Quader_Strand
    {
        /// <summary>
        /// Places three armatures from m_TWW1, m_TWW2 and m_TWW3 in roKnot1's row at right columns
        /// 2, 3 and 4, chained from roKnot1 and closed by an interface at posRightMax. It then adds
        /// two separate root-to-interface stubs: one from the centre to posRightMax and one from
        /// left column 1 to posLeftMax. At the bottom the stubs sit in fixed row 1; elsewhere they
        /// sit one row number below the chain.
        /// </summary>
        void BuildArmatureGroupTWW_HYG_LRR(Q_RasterObj_Base roKnot1, PosY posT, int posHeight1)
        {
            // Assigned ahead of the only-connection shortcut, so it is also set on that path,
            // unless the called method assigns it again.
            HelpString = "BuildArmatureGroupTWW_HYG_LRR";     // 19.02.2008

            Q_RasterObj_Base roTmp;
            Q_RasterObj_Base roAng1;
            Q_RasterObj_Base roAng2;
            Q_RasterObj_Base roIf;
            Q_RasterObj_Base roIn;
            Q_RasterObj_Base roIn2;
            Q_RasterObj_Base roAng3;


            if (posT == PosY.posBottom)
            {
                // Only at the bottom does a bare connection skip all of the placements below,
                // passing false on to BuildRightArmatureGroupTWW_HYG; the other branch never reads
                // m_bOnlyConnection and always builds the full group.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    BuildRightArmatureGroupTWW_HYG(roKnot1, posT, posHeight1, false);
                    return;
                }

                roAng1 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 2, true, posT, posHeight1, true, this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roAng2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 3, true, posT, posHeight1, true, this);
                m_rc.connect(roAng1, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roAng3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 4, true, posT, posHeight1, true, this);
                m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // This interface and its connect pass index 1, while every other placement and
                // connect in this method passes 0.
                roIf = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1, false, false, this);
                m_rc.connect(roAng3, roIf, ImageSubType.TWW_Rohr, Medium.TWW, 1);

                // The stubs are not linked to roKnot1 or to the chain above, because each root
                // starts a new line. Both use PosY.posBottom row 1 whatever posHeight1 is, so with
                // posHeight1 = 1 they share the chain's row.
                roTmp = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posBottom, 1, true, this);
                roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 1, false, false, this);

                m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // roTmp is reused for the second root only after the first root has been
                // connected; moving this line above the previous connect would link the wrong
                // root.
                roTmp = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 1, true, PosY.posBottom, 1, true, this);
                roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 1, false, false, this);

                m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            else
            {
                // Same chain as in the bottom branch, built without any check of
                // m_bOnlyConnection.
                roAng1 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 2, true, posT, posHeight1, true, this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roAng2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 3, true, posT, posHeight1, true, this);
                m_rc.connect(roAng1, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roAng3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 4, true, posT, posHeight1, true, this);
                m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roIf = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1, false, false, this);
                m_rc.connect(roAng3, roIf, ImageSubType.TWW_Rohr, Medium.TWW, 1);

                // Here the stubs follow posHeight1: with posHeight1 = 5 the chain sits in row 5
                // and both stubs in row 4.
                roTmp = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeight1 - 1, true, this);
                roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1 - 1, false, false, this);

                m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roTmp = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeight1 - 1, true, this);
                roIn2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1 - 1, false, false, this);

                m_rc.connect(roTmp, roIn2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
        }

        /// <summary>
        /// Builds the TWZ line from roKnot1 either to interfaces or to a circulation end piece. At
        /// the bottom it passes through an angle and an m_TWZ2 armature before branching. Elsewhere
        /// it tries, in this order, the circulation end, the accessMid pair, a left-running line
        /// for LRR, LRL_S and LRR_S, a detour for Hyg.L, and finally a right-running default.
        /// </summary>
        void BuildRightArmatureGroupTWZ_HYG(Q_RasterObj_Base roKnot1, PosY posT, int posHeight1)
        {
            HelpString = "BuildRightArmatureGroupTWZ_HYG";     // 19.02.2008

            Q_RasterObj_Base roTmp;
            Q_RasterObj_Base roAng1;
            Q_RasterObj_Base roAng2;
            Q_RasterObj_Base roAng3;
            Q_RasterObj_Base roIn;
            Q_RasterObj_Base roIn2;
            Q_RasterObj_Base roTT;
            Q_RasterObj_Base roEnd;

            if (posT == PosY.posBottom)
            {
                // The angle takes roKnot1's row in column 2, and the m_TWZ2 armature goes into the
                // same column one row number lower, so this branch starts in a single column
                // before it turns.
                roAng1 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posRight, 2, true, posT, posHeight1, true, "roAng1", this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.UNTEN, PosX.posRight, 2, true, posT, posHeight1 - 1, true, this);
                m_rc.connect(roAng1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // Both conditions are needed: a bare connection with CircType.None goes on to the
                // interface branches below instead of ending in a circulation piece.
                if ((m_propDataTW.m_bOnlyConnection) && (m_propDataTW.m_bCircType != CircType.None))
                {
                    // Enum values above 6 move the angle and the end piece one row number up.
                    // Example: posHeight1 = 8 puts them in row 5, or in row 6 when
                    // (int)m_hygFlagTW is 7.
                    if ((int)m_hygFlagTW > 6)
                        posHeight1++;

                    roAng2 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.UNTEN, PosX.posRight, 2, true, posT, posHeight1 - 3, true, "roAng1", this);
                    m_rc.connect(roTmp, roAng2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    // Column 3, next to the angle in column 2 of the same row.
                    roEnd = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN, PosX.posRight, 3, true, posT, posHeight1 - 3, false, this);
                    m_rc.connect(roAng2, roEnd, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }

                else
                {
                  // Both sub-branches use the fixed PosY.posBottom row 2 instead of a row derived
                  // from posHeight1, so the armature's row does not move these pieces.
                  if (m_propDataTW.m_Access == Access.accessMid)
                  {
                    roAng2 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.UNTEN, PosX.posRight, 2, true, PosY.posBottom, 2, true, "roAng2", this);
                    m_rc.connect(roTmp, roAng2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    roIn = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 2, false, false, this);
                    m_rc.connect(roAng2, roIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                  }

                  else
                  {
                    // The T piece feeds two interfaces, one at posRightMax and one at posLeftMax,
                    // so the line leaves at both edges; with accessMid only the right interface is
                    // placed, through an angle.
                    roTT = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, 2, true, PosY.posBottom, 2, false, this);
                    m_rc.connect(roTmp, roTT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    roIn = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 2, false, false, this);
                    m_rc.connect(roTT, roIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    roIn2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 2, false, false, this);
                    m_rc.connect(roTT, roIn2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                  }
                }
            }

            else
            {
                // Unlike the bottom branch, here the m_TWZ2 armature sits in roKnot1's own row and
                // no angle comes before it.
                if ((m_propDataTW.m_bOnlyConnection) && (m_propDataTW.m_bCircType != CircType.None))     // 13.09.2007
                {
                    roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeight1, true, this);
                    m_rc.connect(roKnot1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    // The increment comes after the armature has been placed, so only the angle
                    // and the end piece move. Example with posHeight1 = 4: when (int)m_hygFlagTW
                    // is above 6, the armature is in row 4, the angle in row 5 and the end piece
                    // in row 4; otherwise they are in rows 4, 4 and 3.
                    if ((int)m_hygFlagTW > 6)
                        posHeight1++;

                    roAng2 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 6, true, posT, posHeight1, true, "roAng2", this);
                    m_rc.connect(roTmp, roAng2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    roEnd = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 6, true, posT, posHeight1 - 1, false, this);
                    m_rc.connect(roAng2, roEnd, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }

                else
                {
                    // accessMid is tested before any Hyg value, so it takes precedence over the
                    // LRR and L branches.
                    if (m_propDataTW.m_Access == Access.accessMid)
                    {
                        roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeight1, true, this);
                        m_rc.connect(roKnot1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roIn = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1, false, false, this);
                        m_rc.connect(roTmp, roIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }

                    else if (((m_hygFlagTW == Hyg.LRR) || (m_hygFlagTW == Hyg.LRL_S) || (m_hygFlagTW == Hyg.LRR_S)) && (SpecialCase(0) == false || !m_bTWWRight))
                    {
                        // Reached for LRR, LRL_S or LRR_S unless SpecialCase(0) and m_bTWWRight
                        // both hold; when that same pair holds and m_bOnlyConnection is false,
                        // BuildLeftArmatureGroupTWW_HYG runs its TWW line to the right. Setting
                        // roKnot1.Angle to UNTEN changes the caller's object and is done before
                        // the connect that starts at roKnot1.
                        roKnot1.Angle = Angle.UNTEN;
                        roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2, true, posT, posHeight1, true, this);
                        m_rc.connect(roKnot1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roIn = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1, false, false, this);
                        m_rc.connect(roTmp, roIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else if (m_hygFlagTW == Hyg.L)
                    {
                        // Hyg.L leaves on the right and ends on the left through four angles. With
                        // posHeight1 = 6 the path runs through right columns 2 and 3 in row 6, to
                        // row 5 in column 3, across to left column 2 in row 5, and back to row 6
                        // before the posLeftMax interface.
                        roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeight1, true, this);
                        m_rc.connect(roKnot1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roAng2 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 3, true, posT, posHeight1, true, "roAng2", this);
                        m_rc.connect(roTmp, roAng2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roAng3 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posRight, 3, true, posT, posHeight1 - 1, true, "roAng3", this);
                        m_rc.connect(roAng2, roAng3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roAng1 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 2, true, posT, posHeight1 - 1, true, "roAng3", this);
                        m_rc.connect(roAng3, roAng1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roTmp = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2, true, posT, posHeight1, true, "roAng3", this);
                        m_rc.connect(roAng1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roIn = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1, false, false, this);
                        m_rc.connect(roTmp, roIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }

                    else
                    {
                        // The same armature and interface pair as the accessMid branch, used for
                        // every case not matched above, including LRR, LRL_S and LRR_S when
                        // SpecialCase(0) and m_bTWWRight both hold.
                        roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeight1, true, this);
                        m_rc.connect(roKnot1, roTmp, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                        roIn = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1, false, false, this); // temp, 02.02.2009 links, sonst Fehler bei W, S
                        m_rc.connect(roTmp, roIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the TWW line from roKnot1, mostly on the left side. With bSwitch set, Circ.LRR
        /// and Circ.LRL hand the whole job to the matching builder and return; any other
        /// m_circFlag, or bSwitch false, builds here. At the bottom the m_TWW1 to m_TWW3 armatures
        /// stack in column 3 under an angle. Elsewhere they sit side by side in columns 3 to 5 of
        /// roKnot1's row, on the right or the left as m_bOnlyConnection, SpecialCase(0) and
        /// m_bTWWRight decide.
        /// </summary>
        void BuildLeftArmatureGroupTWW_HYG(Q_RasterObj_Base roKnot1, PosY posT, int posHeight1, bool bSwitch)
        { // 22.12.2010 um bSwitch erweitert, wegen Zugänglichkeit

            Q_RasterObj_Base roTmp;
            Q_RasterObj_Base roAng1;
            Q_RasterObj_Base roAng2;
            Q_RasterObj_Base roIn;
            Q_RasterObj_Base roIn2;
            Q_RasterObj_Base roAng3;
            Q_RasterObj_Base roIn3;
            Q_RasterObj_Base roTT;
            Q_RasterObj_Base roTM;

            if (bSwitch)
            {
              // Values other than Circ.LRR and Circ.LRL match no case and fall through to the
              // normal build below.
              switch(m_circFlag)
              {
                case Circ.LRR:
                      BuildArmatureGroupTWW_HYG_LRR(roKnot1, posT, posHeight1);
                      return;
                case Circ.LRL:
                      BuildArmatureGroupTWW_HYG_LRL(roKnot1, posT, posHeight1);
                      return;
              }
            }

            // Assigned only after the switch, so this method leaves it untouched on the delegated
            // paths; BuildArmatureGroupTWW_HYG_LRR assigns its own name.
            HelpString = "BuildLeftArmatureGroupTWW_HYG";       // 20.02.2008

            if (posT == PosY.posBottom)
            {
                // Example with posHeight1 = 5: the angle is in row 5 and the three armatures in
                // rows 4, 3 and 2 of left column 3, so a bare connection ends in row 1, or uses
                // rows 1 and 0 with a flat connected circulation.
                roAng1 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeight1, true, "roAng1", this);
                m_rc.connect(roKnot1, roAng1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roAng2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 1, true, this);
                m_rc.connect(roAng1, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roAng3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 2, true, this);
                m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 3, true, this);
                m_rc.connect(roAng3, roTmp, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // A bare connection ends in a connection piece and returns before any interface is
                // placed. With a flat connected circulation, a circulation connector comes first
                // and the end piece follows one row lower. Otherwise the end piece sits at
                // posHeight1 - 4.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                    {
                        roIn2 = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 4, true, this);
                        m_rc.connect(roTmp, roIn2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                        roIn3 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 5, false, this);
                        m_rc.connect(roIn2, roIn3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }

                    else
                    {
                        roIn3 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 4, false, this);
                        m_rc.connect(roTmp, roIn3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }

                    return;
                }

                // As in the TWZ builder, these interfaces use the fixed PosY.posBottom row 1, not
                // a row taken from posHeight1.
                if (m_propDataTW.m_Access == Access.accessMid)
                {
                  roIn = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 3, true, PosY.posBottom, 1, true, "roAng2", this);
                  m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                  roAng1 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 1, false, false, this);
                  m_rc.connect(roIn, roAng1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }

                else
                {
                  // The T piece splits the line to both outer edges, posRightMax and posLeftMax,
                  // whereas accessMid above leads only to posLeftMax, through an angle.
                  roTT = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posBottom, 1, false, this);
                  m_rc.connect(roTmp, roTT, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                  roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 1, false, false, this);
                  m_rc.connect(roTT, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                  roIn2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 1, false, false, this);
                  m_rc.connect(roTT, roIn2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }

            else
            {
                // The right-side layout requires a full connection: with m_bOnlyConnection true,
                // the left layout below is used even when SpecialCase(0) and m_bTWWRight both
                // hold.
                if (!m_propDataTW.m_bOnlyConnection && SpecialCase(0) && m_bTWWRight)
                {
                    // Columns 3, 4 and 5 counted from posRight in roKnot1's row, followed by the
                    // interface at posRightMax.
                    roAng2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 3, true, posT, posHeight1, true, this);
                    m_rc.connect(roKnot1, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    roAng3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 4, true, posT, posHeight1, true, this);
                    m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 5, true, posT, posHeight1, true, this);
                    m_rc.connect(roAng3, roTmp, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1, false, false, this);
                    m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }

                else
                {
                    // The same column offsets as the right layout, counted from posLeft; every
                    // branch after this links on from roTmp, which holds the m_TWW3 armature.
                    roAng2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeight1, true, this);
                    m_rc.connect(roKnot1, roAng2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    roAng3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 4, true, posT, posHeight1, true, this);
                    m_rc.connect(roAng2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    roTmp = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 5, true, posT, posHeight1, true, this);
                    m_rc.connect(roAng3, roTmp, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    // Both end pieces use column 7, so without a flat connected circulation,
                    // column 6 stays empty between the m_TWW3 armature and the end piece.
                    if (m_propDataTW.m_bOnlyConnection)
                    {
                        if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                        {
                            roIn2 = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 6, true, posT, posHeight1, true, this);
                            m_rc.connect(roTmp, roIn2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                            roIn3 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 7, true, posT, posHeight1, false, this);
                            m_rc.connect(roIn2, roIn3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        }

                        else
                        {
                            roIn3 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 7, true, posT, posHeight1, false, this);
                            m_rc.connect(roTmp, roIn3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        }
                    }

                    else
                    {
                      if (m_propDataTW.m_Access == Access.accessMid)
                      {
                            roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1, false, false, this);
                            m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                      }

                      else
                      {
                        // Hyg.R is tested inside this branch, so a flat connected circulation with
                        // Hyg.R also takes the detour, while Hyg.L, or a flat connected
                        // circulation with any other Hyg value, ends at posLeftMax.
                        if ((m_propDataTW.m_bCircType == CircType.FlatConnected) || (m_hygFlagTW == Hyg.R) || (m_hygFlagTW == Hyg.L))
                        {
                            if (m_hygFlagTW == Hyg.R)
                            {
                                // The detour goes one row number lower in left column 6, crosses
                                // to right column 2, and returns to posHeight1 before the
                                // posRightMax interface. With posHeight1 = 3 the four angles sit
                                // in rows 3, 2, 2 and 3.
                                roIn = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, 6, true, posT, posHeight1, true, "roAng2", this);
                                m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                                roAng1 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 6, true, posT, posHeight1 - 1, true, "roAng3", this);
                                m_rc.connect(roIn, roAng1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                                roIn2 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 2, true, posT, posHeight1 - 1, true, "roAng3", this);
                                m_rc.connect(roAng1, roIn2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                                roAng3 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 2, true, posT, posHeight1, true, "roAng3", this);
                                m_rc.connect(roIn2, roAng3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                                roIn3 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1, false, false, this);
                                m_rc.connect(roAng3, roIn3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            }

                            else
                            {
                                roIn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1, false, false, this);
                                m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            }
                        }

                        else
                        {
                            // Remaining cases: an angle in left column 6 turns into a T piece one
                            // row number lower, and the T piece feeds interfaces at both
                            // posRightMax and posLeftMax in that row.
                            roIn = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, 6, true, posT, posHeight1, true, "roAng2", this);
                            m_rc.connect(roTmp, roIn, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                            roTM = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 6, true, posT, posHeight1 - 1, false, this);
                            m_rc.connect(roIn, roTM, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                            roIn2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight1 - 1, false, false, this);
                            m_rc.connect(roTM, roIn2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                            roIn3 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1 - 1, false, false, this);
                            m_rc.connect(roTM, roIn3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        }
                      }
                    }
                }
            }
        }
    }
}
