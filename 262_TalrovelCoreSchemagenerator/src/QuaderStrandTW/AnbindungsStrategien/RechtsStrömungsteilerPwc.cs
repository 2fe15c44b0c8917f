/*
 * Draws the right-hand TWK layout with two stacked T pieces on posRight 1. The lower one
 * (TW_ZwangsAbzweig_dyn) sits on row rt1 - 1 = 4 and is fed from the bottom interface; the upper
 * one (TW_ZwangsAbzweig_dyn2) sits on row rt1 = 5 and is fed from the lower. Each T feeds an end
 * armature to its right, and a root beside each armature starts a separate run down to the ring
 * rows rRing = 1 and rRing - 1 = 0. On the last strand the upper T leads to an end unit higher up
 * instead of to the next-level interface. The consumer side picks T or angle pieces, and two local
 * references that are null or set decide how the ring interfaces are closed at the end.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
    /// <summary>
    /// eine Abwicklung mit 5 Einbauschritten zeichnen:Einedg,TankAuslauf .gif,Armaturentankeingang,Q_RasterObj_Angle.gif ,T.gif.
    /// </summary>
    public class RechtsStrömungsteilerPwc : Abwicklung
    {
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            // rt1 = 5 puts the upper T and its branch on row 5 and the lower T and its branch on
            // row 4. rRing = 1 and rRing - 1 = 0 are the two ring rows, both below the branch
            // rows.
            int rt1 = 5;
            int rRing = 1;
            //-----------------------------------------RECHTS1_EINBAU---
            Qs.HelpString = "RechtsStrömungsteilerPwc";

            // Both riser interfaces are created up front. rcRohrIf_Start_Oben on posNext 1 is
            // connected only when this is not the last strand.
            Q_RasterObj_Interface rcRohrIf_Start_Unten = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                        , Angle.UNTEN, PosX.posRight, 1, true
                                                        , PosY.posBottom, 0, true, false, "strangUnten", Qs);

            Q_RasterObj_Interface rcRohrIf_Start_Oben = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                                , Angle.UNTEN, PosX.posRight, 1, true
                                                                , PosY.posNext, 1, true, false, "strangOben", Qs);

            Q_RasterObj_T rcStr_root_u_st1 = Qs.m_rc.setRaster_T(ImageSubType.TW_ZwangsAbzweig_dyn, Medium.TWK, 0
                                                          , Angle.OBEN, PosX.posRight, 1, true
                                                          , PosY.posBottom, rt1 - 1, true, "strömungsTeilerUntenSt1", Qs);
            // The riser runs from the start interface to the lower T and then to the upper T, so
            // both T pieces sit on one pipe.
            Qs.m_rc.connect(rcRohrIf_Start_Unten, rcStr_root_u_st1, ImageSubType.TW_Rohr, Medium.TWK);


            //----Obere Strangspülung
            Q_RasterObj_T rcStr_root_o_st2 = Qs.m_rc.setRaster_T(ImageSubType.TW_ZwangsAbzweig_dyn2, Medium.TWK, 0
                                                      , Angle.OBEN, PosX.posRight, 1, true
                                                      , PosY.posBottom, rt1, true, "strömungsTeilerObenSt2", Qs);
            Qs.m_rc.connect(rcStr_root_u_st1, rcStr_root_o_st2, ImageSubType.TW_Rohr, Medium.TWK);

            // On the last strand, rEnde = 5 + 7 = 12. The run goes up to an angle on row 12, turns
            // left to posLeft 2, and ends in a TW_SpuelEinheitStrang one row lower, on row 11. The
            // next-level interface is then left unconnected.
            if (Qs.IsLetzterStrangPwc())
            {
                int rEnde = rt1 + 7;
                Q_RasterObj_Angle rcWinkelEnde1 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0
                                                     , Angle.OBEN, PosX.posRight, 1, true
                                                     , PosY.posBottom, rEnde, true, "winkelende1", Qs);
                Qs.m_rc.connect(rcStr_root_o_st2, rcWinkelEnde1, ImageSubType.TW_Rohr, Medium.TWK);

                Q_RasterObj_Angle rcWinkelEnde2 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0
                                                     , Angle.LINKS, PosX.posLeft, 2, true
                                                     , PosY.posBottom, rEnde, true, "winkelende2", Qs);
                Qs.m_rc.connect(rcWinkelEnde1, rcWinkelEnde2, ImageSubType.TW_Rohr, Medium.TWK);

                Q_RasterObj_ArmatureEnd rcEndStueck = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TW_SpuelEinheitStrang, Medium.TWK, 0
                                                     , Angle.LINKS, PosX.posLeft, 2, true
                                                     , PosY.posBottom, rEnde - 1, true, "endStück", Qs);
                Qs.m_rc.connect(rcWinkelEnde2, rcEndStueck, ImageSubType.TW_Rohr, Medium.TWK);
            }
            else
            {
                // Otherwise the upper T continues the riser up to the next-level interface.
                Qs.m_rc.connect(rcStr_root_o_st2, rcRohrIf_Start_Oben, ImageSubType.TW_Rohr, Medium.TWK);
            }

            // Both end armatures, on rows 4 and 5, take their image from the same m_VAVTW.
            Q_RasterObj_ArmatureEnd rcArmaturEnd_u_st1 = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_VAVTW, Medium.TWK, 0
                                                        , Angle.RECHTS, PosX.posRight, 2, true
                                                        , PosY.posBottom, rt1 - 1, true, "armaturSt1End", Qs);

            Qs.m_rc.connect(rcStr_root_u_st1, rcArmaturEnd_u_st1, ImageSubType.TW_Rohr, Medium.TWK);

            // This root at posRight 3 is not connected to the end armature at posRight 2. It
            // starts the lower branch's own run toward the ring rows.
            Q_RasterObj_Root rcWinkel_u_st1_Root = Qs.m_rc.setRaster_Root(ImageSubType.TW_Winkel, Medium.TWK, 0
                                                                 , Angle.OBEN, PosX.posRight, 3, true
                                                                 , PosY.posBottom, rt1 - 1, true, "winkelObenRootSt1", Qs);

            // The left-max interface on row 1 is placed in every case. Only the left-side and
            // no-single-consumer branches connect it.
            Q_RasterObj_Interface rcIfPwh_u = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                                          , Angle.LINKS, PosX.posLeftMax, 0, true
                                                                          , PosY.posBottom, rRing, false, false, Qs);

            // These references record which branch runs. rcStr_TW_u_l_st1 is set only for a single
            // right-side consumer, rcStr_TW_u_t_r_st1 only for a single left-side one, and both
            // stay null otherwise. Later steps test them to decide how the upper run and the
            // right-max interface are closed.
            Q_RasterObj_T rcStr_TW_u_l_st1 = null;
            Q_RasterObj_T rcStr_TW_u_t_r_st1 = null;
            // The right-side check comes first and wins if both checks are true. Its T goes one
            // row lower, to rRing - 1 = 0, and stays open until the end of the method.
            if (Qs.HasSingleRightSideConsumerPwc())
            {
                rcStr_TW_u_l_st1 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0
                                                          , Angle.LINKS, PosX.posRight, 3, true
                                                          , PosY.posBottom, rRing - 1, true, "tStückUntenSt1Rechts", Qs);
                Qs.m_rc.connect(rcWinkel_u_st1_Root, rcStr_TW_u_l_st1, ImageSubType.TW_Rohr, Medium.TWK);

            }
            else if (Qs.HasSingleLeftSideConsumerPwc())
            {
                
                // Left-side case: a T on row 1 feeds the left-max interface on the same row.
                rcStr_TW_u_t_r_st1 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0
                                                          , Angle.LINKS, PosX.posRight, 3, true
                                                          , PosY.posBottom, rRing, true, "tStückUntenSt1Links", Qs);
                Qs.m_rc.connect(rcWinkel_u_st1_Root, rcStr_TW_u_t_r_st1, ImageSubType.TW_Rohr, Medium.TWK);
                Qs.m_rc.connect(rcStr_TW_u_t_r_st1, rcIfPwh_u, ImageSubType.TW_Rohr, Medium.TWK);
            }
            else
            {
                // No single-sided consumer: an angle on row 1 turns the lower run toward the
                // left-max interface.
                Q_RasterObj_Angle rcWinkelZs2_1 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0
                                                     , Angle.RECHTS, PosX.posRight, 3, true
                                                     , PosY.posBottom, rRing, true, "winkelUntenSt1", Qs);
                Qs.m_rc.connect(rcWinkel_u_st1_Root, rcWinkelZs2_1, ImageSubType.TW_Rohr, Medium.TWK);
                Qs.m_rc.connect(rcWinkelZs2_1, rcIfPwh_u, ImageSubType.TW_Rohr, Medium.TWK);
            }
            Q_RasterObj_ArmatureEnd rcArmaturEnd_u_st2 = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_VAVTW, Medium.TWK, 0
                                                        , Angle.RECHTS, PosX.posRight, 2, true
                                                        , PosY.posBottom, rt1, true, "armaturSt2End", Qs);
            Qs.m_rc.connect(rcStr_root_o_st2, rcArmaturEnd_u_st2, ImageSubType.TW_Rohr, Medium.TWK);

            // The upper branch's run starts at a root on posRight 3, row 5, which passes 1 as its
            // third argument where most objects pass 0. The run then turns at an angle one column
            // further right.
            Q_RasterObj_Root rcRootSt2 = Qs.m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1
                                                       , Angle.RECHTS, PosX.posRight, 3, true
                                , PosY.posBottom, rt1, true, "rootSt2", Qs);

            Q_RasterObj_Angle rcWinkel_o_st2 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0
                                      , Angle.OBEN, PosX.posRight, 4, true
                                      , PosY.posBottom, rt1, true, "winkelObenSt2", Qs);
            Qs.m_rc.connect(rcRootSt2, rcWinkel_o_st2, ImageSubType.TW_Rohr, Medium.TWK);

            // The left-max interface on row 0 is connected in both branches below: from a T in the
            // left-side case, otherwise from a root at posLeft 0.
            Q_RasterObj_Interface rcIf_Pwh_rechts = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                                    , Angle.LINKS, PosX.posLeftMax, 0, true
                                                                    , PosY.posBottom, rRing - 1, false, false, "strangRechtsRingIf", Qs);
            // With a left-side consumer, the upper run ends in a T on row 0 that feeds the
            // left-max interface. That is one row below the lower run's ring row 1.
            if(rcStr_TW_u_t_r_st1!=null)
            {
                Q_RasterObj_T rcstr_tw_7 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0
                                                        , Angle.LINKS, PosX.posRight, 4, true
                                                        , PosY.posBottom, rRing-1, true, "tStückUntenSt2", Qs);
                Qs.m_rc.connect(rcWinkel_o_st2, rcstr_tw_7, ImageSubType.TW_Rohr, Medium.TWK);
                Qs.m_rc.connect(rcstr_tw_7, rcIf_Pwh_rechts, ImageSubType.TW_Rohr, Medium.TWK);
            }
            else
            {
                // In every other case, including a right-side consumer, the upper run turns at an
                // angle on row 1 toward a right-max interface on that row. The row 0 left-max
                // interface is then fed from a root at posLeft 0 instead.
                Q_RasterObj_Interface rcIfPwh_Test1 = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                                      , Angle.LINKS, PosX.posRightMax, 0, true
                                                                      , PosY.posBottom, rRing, false, false, "StrangRechts", Qs);

                Q_RasterObj_Root rcRoot_R7 = Qs.m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1
                                                       , Angle.RECHTS, PosX.posLeft, 0, true
                                , PosY.posBottom, rRing-1, true, "strangRechtsRingRoot", Qs);

                Q_RasterObj_Angle rcWinkelZsRechts = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0
                                                     , Angle.UNTEN, PosX.posRight, 4, true
                                                     , PosY.posBottom, rRing, true, "winkelUntenSt2", Qs);

                Qs.m_rc.connect(rcWinkel_o_st2, rcWinkelZsRechts, ImageSubType.TW_Rohr, Medium.TWK);
                Qs.m_rc.connect(rcWinkelZsRechts, rcIfPwh_Test1, ImageSubType.TW_Rohr, Medium.TWK);
                Qs.m_rc.connect(rcRoot_R7, rcIf_Pwh_rechts, ImageSubType.TW_Rohr, Medium.TWK);

            }
            // The right-max interface on row 0 is connected from the right-side T, or from a root
            // at posRight 1 when there is no single-sided consumer. With a left-side consumer it
            // stays unconnected.
            Q_RasterObj_Interface rcIf_Pwh_links = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                          , Angle.LINKS, PosX.posRightMax, 0, true
                                                          , PosY.posBottom, rRing - 1, false, false, "strangLinksRingIf", Qs);

            // Right-side case: the lower T closes into the right-max interface, and the method
            // returns before the root below is placed.
            if (rcStr_TW_u_l_st1 != null)
            {
                Qs.m_rc.connect(rcStr_TW_u_l_st1, rcIf_Pwh_links, ImageSubType.TW_Rohr, Medium.TWK);
                return;
            }

            // If both references are null, the angle branch ran for the lower run, so a root at
            // posRight 1 on row 0 supplies the right-max interface.
            if (rcStr_TW_u_t_r_st1 == null)//T-Stueck nicht vorhanden reicht zurueck.	
            {
                Q_RasterObj_Root rcRootL = Qs.m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1
                                                        , Angle.RECHTS, PosX.posRight, 1, true//Z-Winkel
                                                        , PosY.posBottom, rRing - 1, true, "strangLinksRingRoot", Qs);
                Qs.m_rc.connect(rcRootL, rcIf_Pwh_links, ImageSubType.TW_Rohr, Medium.TWK);
            }
        }
    }
}
