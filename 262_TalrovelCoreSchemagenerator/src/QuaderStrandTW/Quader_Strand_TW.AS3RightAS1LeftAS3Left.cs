/*
 * Builds the pipe schematic for one floor segment of a drinking-water strand in three layouts: AS3
 * with the fitting groups on the right, and AS1 and AS3 with the fitting groups on the left. Each
 * method first gets the outlet rows from m_propDataTW.CalcOutLetPosition and sets the standard
 * minimum widths. If only minimum widths are wanted during assembly, it returns at that point.
 * Otherwise it creates a new m_rc raster container, draws the floor line, and places the cold
 * (TWK), hot (TWW) and circulation (TWZ) risers in that order. Each riser is a bottom interface, a
 * T or fitting at a computed row, and a top interface joined by connect calls, with the
 * armature-group helpers attached to the branch node. The hygiene flags and m_bCircType decide
 * which builders and circulation pieces are used.
 */
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public partial class Quader_Strand_TW : Quader_Strand
    {
        #region AS3R
        /// <summary>
        /// AS3 variant with the cold and hot fitting groups on the right and the circulation riser
        /// in the left column. It keeps the order cold, hot, circulation.
        /// </summary>
        private void AS3R()
        {
            PosY po;
            int posHeightTWK, posHeightTWK_Top, posHeightTWW, posHeightTWZAbdg, posHeightTWZ;
            // Out arguments are positional, so posHeightTWZ is passed before posHeightTWZAbdg even
            // though the declaration lists them the other way round. Keep this order if the
            // signature changes.
            m_propDataTW.CalcOutLetPosition(out po, out posHeightTWK, out posHeightTWK_Top, out posHeightTWW, out posHeightTWZ, out posHeightTWZAbdg, m_hygFlagTW, m_hygFlagTWW);
            // Runs before the early return, so a width-only pass still records the minimum widths.
            setQuderMinWidthsStd();
            // On a width-only pass nothing is drawn and m_rc is not replaced.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            HelpString = "AS3R()";
            // This overwrites the method name set just above, so HelpString ends up holding the
            // printed outlet positions.
            HelpString = m_propDataTW.CalcOutLetPositionPrint(po, posHeightTWK, posHeightTWK_Top, posHeightTWW, posHeightTWZ, posHeightTWZAbdg, m_hygFlagTW, m_hygFlagTWW);
            // A fresh container sized by height and left/right widths, so each call starts from an
            // empty raster.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            // Several of these variables are reused: i1, i2, i3 and i5 are reassigned in the
            // circulation section, so their cold and hot values do not last to the end.
            Q_RasterObj_Base i5,
                i1, i2, i3,
                tw1, tw2,
                ik1,
                tww1, tww1p, tww3;

            // The inliner end fitting sits one row beside the hot-water branch, on the side away
            // from the allocation. For example, posHeightTWW 4 gives row 5 for Top and row 3
            // otherwise. The same row is used for the hot-water fitting and the circulation end,
            // so both stay aligned.
            int ikLeftForZirkInliner;
            if (m_propDataTW.m_Allocation == Allocation.allocTop)
            {
                ikLeftForZirkInliner = posHeightTWW + 1;
            }
            else
            {
                ikLeftForZirkInliner = posHeightTWW - 1;
            }

            // Cold riser in right column 1: a bottom interface, a top interface one row above via
            // PosY.posNext, and a T at posHeightTWK.
            if (m_hygFlagTW == Hyg.NONE) // Normalfall
            {
                i1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
                i2 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
                i3 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, po, posHeightTWK, true, this);
                // For the last cold outlet, an extra pipe piece goes one column further right
                // (column 2) on the T's row, and the group attaches to it. Otherwise the group
                // attaches straight to the T.
                if (m_bLastTW)
                {
                    tw2 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, po, posHeightTWK, true, this);
                    m_rc.connect(i3, tw2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                    tw2 = i3;
                // The riser is drawn as two segments, T to top and bottom to T, so the T sits
                // inside the vertical line.
                m_rc.connect(i3, i2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(i1, i3, ImageSubType.TW_Rohr, Medium.TWK, 0);

                BuildRightArmatureGroupTW(tw2, po, posHeightTWK, posHeightTWK_Top);

            }
            else // HygijeneSpülung muss komplett vorbereitet sein
            {
                // With cold hygiene the helper builds the whole cold part. No branch node from
                // here is passed in.
                BuildArmatureGroupTW_HYG(po, posHeightTWK, posHeightTWK_Top);
            }

            ///////Interface Hin
            i5 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, "roInterD_AS3", this);

            ////Abzweig Hin
            tww1 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, po, posHeightTWW, true, "roT1_AS3", this);

            ////Zirkulation
            if (m_propDataTW.m_bCircType == CircType.Inliner)
            {
                // Inliner: the hot riser runs bottom interface, inliner end fitting at
                // ikLeftForZirkInliner, then the T, so the fitting sits inside the hot line.
                ik1 = m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, po, ikLeftForZirkInliner, true, "roArm4_AS3A", this);
                m_rc.connect(i5, ik1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(ik1, tww1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else if (m_propDataTW.m_bCircType != CircType.None)
            {
                // Any circulation type other than Inliner and Off puts a connection fitting at row
                // posHeightTWZAbdg in the hot line. This includes the strand and UseCirc types.
                ik1 = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, po, posHeightTWZAbdg, true, "roArm4_AS3B", this);
                m_rc.connect(i5, ik1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(ik1, tww1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
            {
                // Circulation None: nothing sits between the bottom interface and the hot T.
                m_rc.connect(i5, tww1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            ////Interface Rück
            tww1p = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, "roInterU_AS3", this);
            // Closes the hot riser from the T up to the top interface.
            m_rc.connect(tww1, tww1p, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            //Abzweig AS2-AS3
            if (m_bLastTWW)
            {
                // For the last hot outlet, a pipe piece in right column 1 on the T's row becomes
                // the attachment point for the group.
                tww3 = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRight, 1, true, po, posHeightTWW, true, "roDivide_AS3", this);
                m_rc.connect(tww1, tww3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
                tww3 = tww1;

            // The hot group's builder is chosen by the cold flag m_hygFlagTW, so cold and hot
            // groups switch to the hygiene builders together.
            if (m_hygFlagTW == Hyg.NONE)
            {
                BuildRightArmatureGroupTWW(tww3, po, posHeightTWW);
            }
            else //HygSp muss immer vorbereitet sein!
            {
                BuildRightArmatureGroupTWW_HYG(tww3, po, posHeightTWW, true);
            }
            #region Zirkulationsstrang
            // For UseCircTWW_IL the hot line above received the connection fitting at
            // posHeightTWZAbdg. This riser still ends at the inliner row.
            if ((m_propDataTW.m_bCircType == CircType.Inliner) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL))
            {
                i5 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, "roInterD_AS3", this);
                i2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, "roInterU_AS3", this);
                // The end piece shares ikLeftForZirkInliner with the hot inliner fitting. With
                // Allocation.allocTop and posHeightTWW 4, both sit at row 5.
                tw1 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter, 0, true, po, ikLeftForZirkInliner, true, "roT1_AS3", this);
                // Only the bottom interface is joined to the end piece, so the centre circulation
                // line stops at the inliner row.
                m_rc.connect(i5, tw1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }

            //Anbindung Zirkulation
            else
            {
                // In all other cases, including Off, a circulation riser with a branch at posHeightTWZAbdg
                // is drawn on the left. The connection fitting is added only when circulation is
                // not Off.
                i5 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, "roInterD_AS3B", this);
                i2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, "roInterU_AS3B", this);
                // A T in left column 1 at posHeightTWZAbdg, the same row as the hot-line
                // connection fitting.
                i1 = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.OBEN, PosX.posLeft, 1, true, po, posHeightTWZAbdg, true, "roT1_AS3B", this);
                m_rc.connect(i5, i1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                if (m_propDataTW.m_bCircType != CircType.None)
                {
                    // The end fitting is placed in the centre column on that row, so it meets the
                    // hot line's connection fitting. With circulation None it is left out.
                    i3 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, po, posHeightTWZAbdg, true, "roArm1_AS3", this);
                    m_rc.connect(i1, i3, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                // Connected last, so the left riser continues through the T to the top interface
                // whether or not the end fitting exists.
                m_rc.connect(i1, i2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            #endregion
        }//AS3R()
        #endregion
        #region AS1L
        /// <summary>
        /// AS1 variant with the cold and circulation groups on the left. The hot part is built
        /// either here or by the hygiene builder for the right side, and that builder's returned
        /// row feeds the circulation section.
        /// </summary>
        private void AS1L()
        {
            PosY po;
            int posHeightTWK, posHeightTWK_Top, posHeightTWW, posHeightTWZAbdg, posHeightTWZ;
            // Same positional out order as in AS3R: posHeightTWZ before posHeightTWZAbdg.
            m_propDataTW.CalcOutLetPosition(out po, out posHeightTWK, out posHeightTWK_Top, out posHeightTWW, out posHeightTWZ, out posHeightTWZAbdg, m_hygFlagTW, m_hygFlagTWW);
            setQuderMinWidthsStd();
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // Unlike AS3R, HelpString only holds the method name here.
            HelpString = "AS1L()";
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            // tw1, tw1p, tw2 and tw3 are reassigned in the hot and circulation sections, so each
            // section must set them before use.
            Q_RasterObj_Base tw1, tw1p, tw2, tw3, i1, gs1;
            if (m_hygFlagTW == Hyg.NONE) // Normalfall
            {
                i1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
                tw1p = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
                // The cold T here uses Angle.UNTEN, where AS3R's uses Angle.OBEN.
                tw1 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, po, posHeightTWK, true, this);
                if (m_bLastTW)
                {
                    // For the last cold outlet, the pipe piece goes in the centre column rather
                    // than one column beyond the riser.
                    tw2 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, po, posHeightTWK, true, this);
                    m_rc.connect(tw1, tw2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                    tw2 = tw1;
                m_rc.connect(i1, tw1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(tw1, tw1p, ImageSubType.TW_Rohr, Medium.TWK, 0);

                BuildLeftArmatureGroupTW(tw2, po, posHeightTWK, posHeightTWK_Top);

            }
            else // HygijeneSpülung muss komplett vorbereitet sein
            {
                BuildArmatureGroupTW_HYG(po, posHeightTWK, posHeightTWK_Top);
            }

            #region ACHTUNG: Behandlets Kabelkanal-Spezies auf der rechten Seite
            // Stays 0 unless the hot hygiene builder sets it. The circulation section uses it as
            // the base row for its angle or end piece.
            int twwForStrand = 0;
            if (m_hygFlagTWW != Hyg.NONE)
            {
                // With hot hygiene, the DYN1 builder draws the hot part itself and returns the row
                // that the circulation pieces key off.
                twwForStrand = BuildRightArmatureGroupTWW_HYG_DYN1(po, posHeightTWW, posHeightTWZAbdg);
            }
            else
            {
                /////////Interface Hin
                tw2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
                // tw2 is reused here as the hot bottom interface, and tw1p as the hot top
                // interface.
                tw1p = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);

                //Abzweig Hin
                bool specialCase = false;
                // SpecialCase(0) always lowers the hot row by one, for example from 5 to 4. The
                // mirrored layout is chosen only when m_bTWWRight is also set. The lowered value
                // also feeds the circulation rows below.
                if (SpecialCase(0))
                {
                    posHeightTWW--;
                    if (m_bTWWRight)
                        specialCase = true;
                }

                // Normal layout: the T faces down, and the last-outlet pipe sits in left column 1
                // pointing right.
                if (!specialCase)
                {
                    tw1 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0,
                        true, po, posHeightTWW, true, this);
                    if (m_bLastTWW)
                    {
                        tw3 = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 1,
                        true, po, posHeightTWW, true, this);
                        m_rc.connect(tw1, tw3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                        tw3 = tw1;
                }
                else
                {
                    // Mirrored layout: the T faces up, and the last-outlet pipe sits in right
                    // column 1 pointing left. Both layouts still attach to the left group builder.
                    tw1 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0,
                        true, po, posHeightTWW, true, this);
                    if (m_bLastTWW)
                    {
                        tw3 = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 1,
                        true, po, posHeightTWW, true, this);
                        m_rc.connect(tw1, tw3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                        tw3 = tw1;
                    
                }


                m_rc.connect(tw1, tw1p, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                

                //Abzweig AS2-AS3
                m_rc.connect(tw2, tw1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // As in AS3R, the hot group's builder follows the cold flag m_hygFlagTW.
                if (m_hygFlagTW == Hyg.NONE)
                {
                    BuildLeftArmatureGroupTWW(tw3, po, posHeightTWW);
                }
                else //HygSp muss immer vorbereitet sein!
                {
                    BuildLeftArmatureGroupTWW_HYG(tw3, po, posHeightTWW, true);
                }
            }
            #endregion

            #region Zirkulationsstrang

            // Circulation is drawn when hot has no hygiene, or for either UseCirc type. For
            // example, Inliner with hot hygiene draws no circulation here.
            if ((m_hygFlagTWW == Hyg.NONE) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL) || (m_propDataTW.m_bCircType == CircType.UseCircTWW))
            {
                // StrandConnected: a straight pass-through riser in left column 1 with no branch.
                if (m_propDataTW.m_bCircType == CircType.StrandConnected)
                {
                    tw2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                    tw1p = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                    m_rc.connect(tw2, tw1p, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                }
                else if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
                {
                    tw1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                    // If the last medium flags include TWW, the circulation turns toward the hot
                    // line. Otherwise it passes straight through.
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))
                    {
                        // Without hygiene the row is derived here: posHeightTWW - 1, so twwForStrand +
                        // 1 equals posHeightTWW. The HYG builder's return value is used otherwise.
                        if (m_hygFlagTWW == Hyg.NONE) twwForStrand = posHeightTWW - 1;
                        // Angle row is twwForStrand + 1. Without hygiene and posHeightTWW 5,
                        // twwForStrand is 4, so the angle is at row 5. With hygiene and a builder
                        // return of r, the angle is at r + 1.
                        tw1p = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 1, true, po, twwForStrand + 1, false, "roAng1_AS1R", this);

                        m_rc.connect(tw1, tw1p, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                        // The end piece shares the angle's row in the centre column, so the line
                        // runs from left column 1 across to the centre and stops.
                        gs1 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter, 0, true, po, twwForStrand + 1, true, "roT1_AS1R", this);
                        m_rc.connect(tw1p, gs1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else
                    {
                        tw1p = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                        m_rc.connect(tw1, tw1p, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                }

                //Anbindung Zirkulation
                else if ((m_propDataTW.m_bCircType == CircType.Inliner) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL))
                {
                    tw1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))
                    {
                        // The inliner end sits at twwForStrand itself, one row below the
                        // UseCircTWW angle row. With posHeightTWW 5 and no hygiene, it is at row
                        // 4.
                        if (m_hygFlagTWW == Hyg.NONE) twwForStrand = posHeightTWW - 1;
                        gs1 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter,
                              0, true, po, twwForStrand, true, this);
                        // No top interface in this branch, so the centre circulation line ends at
                        // the inliner piece.
                        m_rc.connect(tw1, gs1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else
                    {
                        // No hot medium above: a centre pass-through riser is drawn instead.
                        tw1p = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
                        m_rc.connect(tw1, tw1p, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                }

                //Normfallstrang
                else
                {
                    // Normal circulation riser in left column 1 with interfaces at the bottom and
                    // one row above.
                    tw1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                    tw1p = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                    // In the normal case the circulation branches at posHeightTWZ, and the left
                    // armature group hangs off that branch.
                    gs1 = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, po, posHeightTWZ, true, this);
                    m_rc.connect(tw1, gs1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    m_rc.connect(gs1, tw1p, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    // The builder choice again follows the cold flag m_hygFlagTW.
                    if (m_hygFlagTW == Hyg.NONE)
                    {
                        BuildLeftArmatureGroupTWZ(gs1, po, posHeightTWZ);
                    }
                    else
                    {
                        BuildLeftArmatureGroupTWZ_HYG(gs1, po, posHeightTWZ); //HYg muss immer vorbereitet sein
                    }
                }
            }
            #endregion Zirkulationsstrang
        }//AS1L()
        #endregion
        #region AS3L
        /// <summary>
        /// AS3 variant with the cold and hot fitting groups on the left. The circulation part
        /// matches AS3R: centre column for the inliner types, left column otherwise.
        /// </summary>
        private void AS3L()
        {
            PosY po;
            int posHeightTWK, posHeightTWK_Top, posHeightTWW, posHeightTWZAbdg, posHeightTWZ;
            // Same positional out order as in AS3R.
            m_propDataTW.CalcOutLetPosition(out po, out posHeightTWK, out posHeightTWK_Top, out posHeightTWW, out posHeightTWZ, out posHeightTWZAbdg, m_hygFlagTW, m_hygFlagTWW);
            setQuderMinWidthsStd();
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // HelpString only holds the method name here.
            HelpString = "AS3L()";
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            // tw1, tw1p, tw2, tw3 and i1 are reused across the cold, hot and circulation sections.
            Q_RasterObj_Base tw1, tw1p, tw2, tw3, i1, i4;
            // The inliner row is one row beside posHeightTWW, on the side away from the allocation,
            // and is shared by the hot fitting and the circulation end so they line up.
            int ik1ForZirkInliner;
            if (m_propDataTW.m_Allocation == Allocation.allocTop)
            {
                ik1ForZirkInliner = posHeightTWW + 1;
            }
            else
            {
                ik1ForZirkInliner = posHeightTWW - 1;
            }

            if (m_hygFlagTW == Hyg.NONE) // Normalfall
            {
                i1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
                tw1p = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
                // The T faces down, and for the last cold outlet the pipe piece goes in the centre
                // column, as in AS1L.
                tw1 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, po, posHeightTWK, true, this);
                if (m_bLastTW)
                {
                    tw2 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, po, posHeightTWK, true, this);
                    m_rc.connect(tw1, tw2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                    tw2 = tw1;
                m_rc.connect(i1, tw1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(tw1, tw1p, ImageSubType.TW_Rohr, Medium.TWK, 0);

                BuildLeftArmatureGroupTW(tw2, po, posHeightTWK, posHeightTWK_Top);
            }
            else // HygSpülung muss komplett vorbereitet sein
            {
                BuildArmatureGroupTW_HYG(po, posHeightTWK, posHeightTWK_Top);
            }
            /////////Interface Hin
            i4 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);

            //Abzweig Hin
            tw1 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, po, posHeightTWW, true, this);

            //Zirkulation
            if (m_propDataTW.m_bCircType == CircType.Inliner)
            {
                // Inliner: the end fitting sits inside the hot riser below the T, on the shared
                // inliner row.
                tw3 = m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, po, ik1ForZirkInliner, true, this);
                m_rc.connect(i4, tw3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(tw3, tw1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else if (m_propDataTW.m_bCircType != CircType.None)
            {
                // Other non-None types put the connection fitting at posHeightTWZAbdg in the hot
                // riser.
                tw3 = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, po, posHeightTWZAbdg, true, this);
                m_rc.connect(i4, tw3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(tw3, tw1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
            {
                // Circulation None: bottom interface straight to the hot T.
                m_rc.connect(i4, tw1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            //Interface Rück
            tw1p = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            // Closes the hot riser from the T up to the top interface.
            m_rc.connect(tw1, tw1p, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            //Abzweig AS2-AS3
            if (m_bLastTWW)
            {
                // The last-outlet pipe sits in left column 1 pointing right, so the left group
                // attaches there.
                tw3 = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 1, true, po, posHeightTWW, true, this);
                m_rc.connect(tw1, tw3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
                tw3 = tw1;

            // Hot group builder chosen by the cold flag m_hygFlagTW, as in the other two layouts.
            if (m_hygFlagTW == Hyg.NONE)
            {
                BuildLeftArmatureGroupTWW(tw3, po, posHeightTWW);
            }
            else //HygSp muss immer vorbereitet sein!
            {
                BuildLeftArmatureGroupTWW_HYG(tw3, po, posHeightTWW, true);
            }

            #region Zirkulationsstrang
            // The inliner types keep the circulation in the centre column and end it at the
            // inliner row.
            if ((m_propDataTW.m_bCircType == CircType.Inliner) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL))
            {
                i4 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
                tw1p = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
                // Uses ik1ForZirkInliner, the row of the hot inliner fitting. With posHeightTWW 4
                // and an allocation other than Allocation.allocTop, both sit at row 3.
                tw2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter, 0, true, po, ik1ForZirkInliner, true, this);
                m_rc.connect(i4, tw2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            //Anbindung Zirkulation
            else
            {
                i4 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
                tw1p = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
                // The left T at posHeightTWZAbdg lines up with the hot-line connection fitting on
                // the same row.
                tw2 = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.OBEN, PosX.posLeft, 1, true, po, posHeightTWZAbdg, true, this);
                m_rc.connect(i4, tw2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The centre end fitting is added only when circulation is not None. Otherwise the
                // left riser just passes through its T.
                if (m_propDataTW.m_bCircType != CircType.None)
                {
                    i1 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter,
                                        0, true, po, posHeightTWZAbdg, true, this);
                    m_rc.connect(tw2, i1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                // Closes the left riser from the T to the top interface in every non-inliner case.
                m_rc.connect(tw2, tw1p, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            #endregion Zirkulationsstrang
        }//AS3L()
        #endregion
    }
}
