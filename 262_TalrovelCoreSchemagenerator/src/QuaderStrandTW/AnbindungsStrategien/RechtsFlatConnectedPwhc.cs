/*
 * Builds the flat-connected right-hand layout of one strand by placing raster objects on Qs.m_rc
 * at column and row offsets and joining them with connect calls, each carrying an image subtype
 * and a medium. A TWW riser on posRight 0 and a TWZ riser on posLeft 1 each run from the bottom
 * interface to the next-level interface. With no consumers both risers are plain pipes and the
 * method returns early. Otherwise each riser gets a T: the TWW T feeds three chained armatures,
 * the TWZ T feeds one end armature, and separate roots start the runs to the ring rows. The
 * consumer side picks T or angle pieces, and two local references that are null or set decide how
 * the ring interfaces are closed at the end.
 */
using System.Windows;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
    public class RechtsFlatConnectedPwhc : StandardPwhc
    {
        /// <summary>
        /// Medium and pipe image for the right-max ring interface on row rs + 1. Both are
        /// reassigned at the start of every AssembleMedium call, before that interface is placed,
        /// so values from an earlier call never reach it.
        /// </summary>
        Medium _varMediumRingOben;
        ImageSubType _varRohrRingOben;
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {                                                  //Pwohne Clr FlatConnected 
            // rt is the row base for the riser T pieces (TWW on rt - 1 = 6, TWZ on rt = 7). rs is
            // the base for the two ring rows, rs = 8 and rs + 1 = 9.
            int rt = 7;
            int rs = 8;

            // TWZ is chosen only when m_bTWWLeft is false and m_bTWWRight is true. Every other
            // flag combination, including both false or both true, falls back to TWW.
            if (Qs.m_bTWWLeft == false && Qs.m_bTWWRight == true)
            {
                _varMediumRingOben = Medium.TWZ;
                _varRohrRingOben = ImageSubType.TWZ_Rohr;
            }
            else
            {
                _varMediumRingOben = Medium.TWW;
                _varRohrRingOben = ImageSubType.TWW_Rohr;
            }
            // HelpString is set before anything is placed, so it names this strategy even when the
            // method returns early.
            Qs.HelpString = "RechtsFlatConnectedPwhc"; 


            // The bottom interfaces (offset 0) and next-level interfaces (posNext 1) of both
            // risers are created first, because the early return below connects them directly.
            Q_RasterObj_Interface rcRohrIf_Start_Rechts = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                                                     , Angle.UNTEN, PosX.posRight, 0, true
                                                                                     , PosY.posBottom, 0, true, false, Qs);
            Q_RasterObj_Interface rcRohrIf_Etage_Rechts = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                                                      , Angle.UNTEN, PosX.posRight, 0, true
                                                                                      , PosY.posNext, 1, true, false, Qs);
            Q_RasterObj_Interface rcRohrIf_Start_Links = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0
                                                                                    , Angle.UNTEN, PosX.posLeft, 1, true
                                                                                    , PosY.posBottom, 0, true, false, Qs);
            Q_RasterObj_Interface rcRohrIf_Etage_Links = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0
                                                                              , Angle.UNTEN, PosX.posLeft, 1, true
                                                                              , PosY.posNext, 1, true, false, Qs);
            // With no consumers each riser is a single pipe from its bottom interface to its
            // next-level interface, and no T, armature or ring objects are placed.
            if (Qs.HasAnyConsumersPwh == false)//-------------------------------keine Consumer vorhanden--- 
            {
                //Clr
                Qs.m_rc.connect(rcRohrIf_Start_Links, rcRohrIf_Etage_Links, ImageSubType.TWZ_Rohr, Medium.TWZ);
                Qs.m_rc.connect(rcRohrIf_Start_Rechts, rcRohrIf_Etage_Rechts, ImageSubType.TWW_Rohr, Medium.TWW);
                return;
            }//------------------------------------------Consumer vorhanden---
            // The TWW T sits on row rt - 1 = 6, one row below the TWZ T on row rt = 7, so the two
            // branch runs going right stay on separate rows.
            Q_RasterObj_T rcStr_TW_u_st1 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0  //TStrück
                                                                             , Angle.OBEN, PosX.posRight, 0, true
                                                                             , PosY.posBottom, rt - 1, true, "strömungsTeilerUntenSt1", Qs);
            // Only on the last strand with CircType.FlatConnected does an extra armature go on row
            // rt - 2 = 5. The TWW pipe then runs from the start interface to the armature and on
            // to the T, instead of straight to the T.
            if (Qs.m_bLast == true && Qs.m_propDataTW.m_bCircType == CircType.FlatConnected) //Winkel und Armatur nur auf dem letzten  Strang
            {
                Q_RasterObj_Armature rcArmatur = Qs.m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWW, 0     //Armatur
                                                                            , Angle.UNTEN, PosX.posRight, 0, true
                                                                            , PosY.posBottom, rt - 2, true, Qs);
                Qs.m_rc.connect(rcRohrIf_Start_Rechts, rcArmatur, ImageSubType.TWW_Rohr, Medium.TWW);
                Qs.m_rc.connect(rcArmatur, rcStr_TW_u_st1, ImageSubType.TWW_Rohr, Medium.TWW);
            }
            else
            {
                Qs.m_rc.connect(rcRohrIf_Start_Rechts, rcStr_TW_u_st1, ImageSubType.TWW_Rohr, Medium.TWW);
            }
            // In both cases the T continues up to the next-level interface, so the riser passes
            // through the branch point.
            Qs.m_rc.connect(rcStr_TW_u_st1, rcRohrIf_Etage_Rechts, ImageSubType.TWW_Rohr, Medium.TWW);
            //
            //----Obere Strangspülung
            Q_RasterObj_T rcStr_TZ_o_st2 = Qs.m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0
                                                      , Angle.OBEN, PosX.posLeft, 1, true
                                                      , PosY.posBottom, rt, true, "strömungsTeilerObenSt2", Qs);

            Qs.m_rc.connect(rcRohrIf_Start_Links, rcStr_TZ_o_st2, ImageSubType.TWZ_Rohr, Medium.TWZ);
            Qs.m_rc.connect(rcStr_TZ_o_st2, rcRohrIf_Etage_Links, ImageSubType.TWZ_Rohr, Medium.TWZ);

            // m_TWW1, m_TWW2 and m_TWW3 choose the images of the armatures on row 6 at posRight 2,
            // 3 and 4. They are chained from the T in that order, and the third is an ArmatureEnd.
            Q_RasterObj_Armature rcArmatur_tw_st1 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW1, Medium.TWW, 0
                                                                        , Angle.RECHTS, PosX.posRight, 2, true
                                                                        , PosY.posBottom,
                                                                          rt - 1, true, "armaturSt1", Qs);

            Qs.m_rc.connect(rcStr_TW_u_st1, rcArmatur_tw_st1, ImageSubType.TWW_Rohr, Medium.TWW);

            Q_RasterObj_Armature rcArmatur_tw_st2 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW2, Medium.TWW, 0
                                                                      , Angle.RECHTS, PosX.posRight, 3, true
                                                                      , PosY.posBottom, rt - 1, true, "armaturSt2", Qs);
            Qs.m_rc.connect(rcArmatur_tw_st1, rcArmatur_tw_st2, ImageSubType.TWW_Rohr, Medium.TWW);

            Q_RasterObj_ArmatureEnd rcArmaturEnd_tw_st3 = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_TWW3, Medium.TWW, 0
                                                                            , Angle.RECHTS, PosX.posRight, 4, true
                                                                            , PosY.posBottom, rt - 1, true, "armaturSt3End", Qs);

            Qs.m_rc.connect(rcArmatur_tw_st2, rcArmaturEnd_tw_st3, ImageSubType.TWW_Rohr, Medium.TWW);

            // This root at posRight 5 is not connected to the end armature next to it. It starts
            // its own TWW run, which the consumer branch below continues to row 9 or row 8.
            Q_RasterObj_Root rcWinkel_o_st2_1_Root = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Winkel, Medium.TWW, 0
                                                                             , Angle.RECHTS, PosX.posRight, 5, true
                                                                             , PosY.posBottom, rt - 1, true, "winkelObenSt1", Qs);
            
            // The TWZ side has one end armature (m_TWZ2) on row 7 at posRight 3, fed from the TWZ
            // T. The root placed next, at posRight 4, is not connected to it and starts the TWZ
            // ring run.
            Q_RasterObj_ArmatureEnd rcArmatur_tz_st2 = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_TWZ2, Medium.TWZ, 0
                                                , Angle.RECHTS, PosX.posRight, 3, true
                                                , PosY.posBottom, rt, true, "armaturSt2End", Qs);

            Qs.m_rc.connect(rcStr_TZ_o_st2, rcArmatur_tz_st2, ImageSubType.TWZ_Rohr, Medium.TWZ);

            Q_RasterObj_Root rcWinkel_o_st2_2_Root = Qs.m_rc.setRaster_Root(ImageSubType.TWZ_Winkel, Medium.TWZ, 0
                                                                             , Angle.RECHTS, PosX.posRight, 4, true
                                                                             , PosY.posBottom, rt, true, "winkelObenRootSt2", Qs);

            //---------------------------------Winkelobenstrang 1 bis etage ---
            Q_RasterObj_Interface rcIf_Pwh_links_gebogen = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0
                                                                      , Angle.LINKS, PosX.posLeftMax, 0, true
                                                                      , PosY.posBottom, rs, false, false, "strangLinksRingIf2", Qs);
            // These references record which consumer branch runs. rcStr_TZ_l_st2 is set only for a
            // single right-side consumer, rcStr_TZ_t_r_st2 only for a single left-side one, and
            // both stay null otherwise; the closing steps test them. The TWZ left-max interface on
            // row rs = 8 is placed in every case but is connected only in the left-side and
            // no-single-consumer branches.
            Q_RasterObj_T rcStr_TZ_l_st2 = null;
            Q_RasterObj_T rcStr_TZ_t_r_st2 = null;
            // The right-side check comes first, so it wins if both checks are true. Here the TWZ
            // run goes up to row rs + 1 = 9, ending in a T drawn with the TWZ_Winkel image, and
            // stays open until the end of the method.
            if (Qs.HasSingleRightSideConsumerPwhC())
            {
                rcStr_TZ_l_st2 = Qs.m_rc.setRaster_T(ImageSubType.TWZ_Winkel, Medium.TWZ, 0
                                            , Angle.OBEN, PosX.posRight, 4, true
                                            , PosY.posBottom, rs + 1, true, "tStückRausSt2Rechts", Qs);
                Qs.m_rc.connect(rcWinkel_o_st2_2_Root, rcStr_TZ_l_st2, ImageSubType.TWZ_Rohr, Medium.TWZ);
            }
            else if (Qs.HasSingleLeftSideConsumerPwhC())
            {
                // For a single left-side consumer, the TWZ run ends on row 8 in a T that feeds the
                // left-max interface.
                rcStr_TZ_t_r_st2 = Qs.m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0
                                      , Angle.RECHTS, PosX.posRight, 4, true
                                      , PosY.posBottom, rs, true, "tStückRausSt2Links", Qs);
                Qs.m_rc.connect(rcWinkel_o_st2_2_Root, rcStr_TZ_t_r_st2, ImageSubType.TWZ_Rohr, Medium.TWZ);
                Qs.m_rc.connect(rcStr_TZ_t_r_st2, rcIf_Pwh_links_gebogen, ImageSubType.TWZ_Rohr, Medium.TWZ);
            }
            else
            {
                // With no single-sided consumer, an angle on row 8 turns the TWZ run toward the
                // left-max interface.
                Q_RasterObj_Angle rcWinkelZsUntenLinks = Qs.m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0//TW-Winkel-Rechts
                                     , Angle.OBEN, PosX.posRight, 4, true
                                     , PosY.posBottom, rs, true, "winkelRausSt2", Qs);
                Qs.m_rc.connect(rcWinkel_o_st2_2_Root, rcWinkelZsUntenLinks, ImageSubType.TWZ_Rohr, Medium.TWZ);
                Qs.m_rc.connect(rcWinkelZsUntenLinks, rcIf_Pwh_links_gebogen, ImageSubType.TWZ_Rohr, Medium.TWZ);
            }
            //------------------------------------------------------------------Ende---
            //----------------------------Winkelrechtstrang 1 bis etage ---
            Q_RasterObj_Interface rcIf_Pwh_links_gebogen_TW = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                                          , Angle.LINKS, PosX.posLeftMax, 0, true
                                                                          , PosY.posBottom, rs + 1, false, false, "strangRechtsRingIf", Qs);
            // This root at posLeft 0 passes 1 as its third argument, where the other objects pass
            // 0. In every consumer case it feeds the TWW left-max interface on row 9.
            Q_RasterObj_Root rcIf_Pwh_links_gebogen_TW_root = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1
                                        , Angle.RECHTS, PosX.posLeft, 0, true
                                        , PosY.posBottom, rs + 1, true, "strangRechtsRingRoot", Qs);
            Qs.m_rc.connect(rcIf_Pwh_links_gebogen_TW_root, rcIf_Pwh_links_gebogen_TW, ImageSubType.TWW_Rohr, Medium.TWW);

            // This right-max interface on row 9 uses the medium chosen at the top, TWZ or TWW. It
            // is connected in the right-side case (from the TWZ T) and in the no-single-consumer
            // case (from a TWW root). For a single left-side consumer it stays unconnected.
            Q_RasterObj_Interface rcIf_Pwh_links_gebogen2 = Qs.m_rc.setRaster_Interface(_varRohrRingOben, _varMediumRingOben, 0
                                                                      , Angle.LINKS, PosX.posRightMax, 0, true
                                                                      , PosY.posBottom, rs + 1, false, false, "strangLinksRingIf", Qs);
            //----------------------------Winkelrechtstrang 2 bis etage ---
            if (Qs.HasSingleLeftSideConsumerPwhC())
            {
                Q_RasterObj_T rcStr_TZ_r_st2 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0//TW-Tstueck-Rechts
                                        , Angle.RECHTS, PosX.posRight, 5, true
                                        , PosY.posBottom, rs + 1, true, "tStückRausSt1Links", Qs);
                Qs.m_rc.connect(rcWinkel_o_st2_1_Root, rcStr_TZ_r_st2, ImageSubType.TWW_Rohr, Medium.TWW);
                Qs.m_rc.connect(rcStr_TZ_r_st2, rcIf_Pwh_links_gebogen_TW, ImageSubType.TWW_Rohr, Medium.TWW);
            }
            else
            {
                Q_RasterObj_Angle rcWinkelSpuelObenLinks = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0//TW-Winkel-Links
                                                                 , Angle.LINKS, PosX.posRight, 5, true
                                                                 , PosY.posBottom, rs, true, "winkelRausSt1", Qs);
                Qs.m_rc.connect(rcWinkel_o_st2_1_Root, rcWinkelSpuelObenLinks, ImageSubType.TWW_Rohr, Medium.TWW);
                Q_RasterObj_Interface rcIf_Pwh_links_gebogen_TW2 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                                                       , Angle.LINKS, PosX.posRightMax, 0, true
                                                                                       , PosY.posBottom, rs, false, false, "strangRechtsRingIf2", Qs);
                Qs.m_rc.connect(rcWinkelSpuelObenLinks, rcIf_Pwh_links_gebogen_TW2, ImageSubType.TWW_Rohr, Medium.TWW);
            }
            // Right-side case: the TWZ T on row 9 closes into the right-max interface with TWZ
            // pipe. The method then returns before the root below is placed.
            if (rcStr_TZ_l_st2 != null)
            {
                Qs.m_rc.connect(rcStr_TZ_l_st2, rcIf_Pwh_links_gebogen2, ImageSubType.TWZ_Rohr, Medium.TWZ);
                return;
            }
            // If both references are null, the angle branch ran. A TWW root at posRight 1 on row 9
            // then feeds the right-max interface. In the left-side case nothing is added here.
            if (rcStr_TZ_t_r_st2 == null)
            {
                Q_RasterObj_Root rcIf_Pwh_links_gebogen2_Root = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1
                                                                                       , Angle.RECHTS, PosX.posRight, 1, true//Z-Winkel
                                                                                       , PosY.posBottom, rs + 1, true, "strangLinksRingRoot", Qs);
                Qs.m_rc.connect(rcIf_Pwh_links_gebogen2_Root, rcIf_Pwh_links_gebogen2, ImageSubType.TWW_Rohr, Medium.TWW);
            }
        }
    }
}
