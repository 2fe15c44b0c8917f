/*
 * Draws the right-hand TWW layout of a strand. A riser on posRight 0 runs from the bottom
 * interface to the next-level interface, and a T on row rt1 = 6 sends a branch right through three
 * armatures to an angle in column rck = 5. From the angle, a T two rows higher on row rt2 = 8
 * splits the run into interfaces at the right and left edges of that row. The only choice made is
 * which armature, if any, sits below the riser T. Each object is placed on Qs.m_rc before the
 * connect calls that refer to it.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
    /// <summary>
    /// eine Abwicklung mit 5 Einbauschritten zeichnen:Einedg,TankAuslauf .gif,Armaturentankeingang,Q_RasterObj_Angle.gif ,T.gif.
    /// </summary>
    public class RechtsStandardPwh : Abwicklung
    {   ////PwohneStandard
        //-----------------------------------------RECHTS1_EINBAU---PwohneStandard
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            // rt1 = 6 is the branch row and rt2 = 8 the ring row above it. rck = 5 is the shared
            // column of the angle and the ring T.
            int rt1 = 6;
            int rck = 5;
            int rt2 = 8;
            //-----------------------------------------RECHTS1_EINBAU---
            Qs.HelpString = "RechtsStandardPwh";

            Q_RasterObj_Interface rcRohrIf_Start = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                        , Angle.UNTEN, PosX.posRight, 0, true
                                                        , PosY.posBottom, 0, true, false, Qs);

            Q_RasterObj_Interface rcRohrIf_Etage = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                        , Angle.UNTEN, PosX.posRight, 0, true
                                                        , PosY.posNext, 1, true, false, Qs);

            Q_RasterObj_T rcStr_TW_u_st1 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0
                                                      , Angle.OBEN, PosX.posRight, 0, true
                                                      , PosY.posBottom, rt1, true, Qs);
            // The inliner check comes first. When it is true, a TWW_ZirkInlinerEndeDG armature
            // facing OBEN goes on row rt1 - 1 = 5, and the m_bLast test is never reached.
            if (Qs.IsIsLetzterStrangPwhInliner() == true)
            {
                Q_RasterObj_Armature rcArmatur = Qs.m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0
                                                              , Angle.OBEN, PosX.posRight, 0, true
                                                              , PosY.posBottom, rt1 - 1, true, Qs);
                Qs.m_rc.connect(rcRohrIf_Start, rcArmatur, ImageSubType.TWW_Rohr, Medium.TWW);
                Qs.m_rc.connect(rcArmatur, rcStr_TW_u_st1, ImageSubType.TWW_Rohr, Medium.TWW);
            }
            else if (Qs.m_bLast == true && Qs.m_propDataTW.m_bCircType != CircType.StrandConnected) //Winkel und Armatur nur auf dem letzten  Strang
            {
                // Otherwise, on the last strand with any CircType except StrandConnected, a
                // TWW_Rohr armature facing UNTEN goes two rows lower, on rt1 - 2 = 4. In both
                // armature cases the armature sits between the start interface and the T.
                Q_RasterObj_Armature rcArmatur = Qs.m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                              , Angle.UNTEN, PosX.posRight, 0, true
                                                              , PosY.posBottom, rt1 - 2, true, Qs);
                Qs.m_rc.connect(rcRohrIf_Start, rcArmatur, ImageSubType.TWW_Rohr, Medium.TWW);
                Qs.m_rc.connect(rcArmatur, rcStr_TW_u_st1, ImageSubType.TWW_Rohr, Medium.TWW);
            }
            else
            {
                // With neither armature, the start interface joins the T directly.
                Qs.m_rc.connect(rcRohrIf_Start, rcStr_TW_u_st1, ImageSubType.TWW_Rohr, Medium.TWW);
            }



            // In all three cases the riser continues from the T up to the next-level interface.
            Qs.m_rc.connect(rcStr_TW_u_st1, rcRohrIf_Etage, ImageSubType.TWW_Rohr, Medium.TWW);

            // m_TWW1, m_TWW2 and m_TWW3 choose the images of the armatures at posRight 2, 3 and 4
            // on row 6. They are chained from the T in that order.
            Q_RasterObj_Armature rcArmatur_tw_st1 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW1, Medium.TWW, 0
                                                                        , Angle.LINKS, PosX.posRight, 2, true
                                                                        , PosY.posBottom, rt1, true, Qs);

            Qs.m_rc.connect(rcStr_TW_u_st1, rcArmatur_tw_st1, ImageSubType.TWW_Rohr, Medium.TWW);

            Q_RasterObj_Armature rcArmatur_tw_st2 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW2, Medium.TWW, 0
                                                                      , Angle.LINKS, PosX.posRight, 3, true
                                                                      , PosY.posBottom, rt1, true, Qs);

            Qs.m_rc.connect(rcArmatur_tw_st1, rcArmatur_tw_st2, ImageSubType.TWW_Rohr, Medium.TWW);

            Q_RasterObj_Armature rcArmatur_tw_st3 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW3, Medium.TWW, 0
                                                                            , Angle.LINKS, PosX.posRight, 4, true
                                                                            , PosY.posBottom, rt1, true, Qs);

            Qs.m_rc.connect(rcArmatur_tw_st2, rcArmatur_tw_st3, ImageSubType.TWW_Rohr, Medium.TWW);

            // The angle at column rck on row 6 turns the branch toward the ring T, which sits rt2
            // - rt1 = 2 rows higher.
            Q_RasterObj_Angle rcWinkelZs1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0
                                                                              , Angle.RECHTS, PosX.posRight, rck, true
                                                                              , PosY.posBottom, rt1, true, "winkelEtage", Qs);
            Qs.m_rc.connect(rcArmatur_tw_st3, rcWinkelZs1, ImageSubType.TWW_Rohr, Medium.TWW);

            //---------------------------------Winkelobenstrang 1 bis etage ---
            Q_RasterObj_T rcstr_tw_7 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0
                                                        , Angle.RECHTS, PosX.posRight, rck, true
                                                        , PosY.posBottom, rt2, true, Qs);
            // The angle joins the ring T on row 8 in the same column rck.
            Qs.m_rc.connect(rcWinkelZs1, rcstr_tw_7, ImageSubType.TWW_Rohr, Medium.TWW);

            // Both edge interfaces on row 8 (posRightMax and posLeftMax) connect to the same T.
            // That T therefore has three connections in all, counting the one from the angle.
            Q_RasterObj_Interface rcIfPwh_Test1 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                                         , Angle.LINKS, PosX.posRightMax, 0, true
                                                                         , PosY.posBottom, rt2, false, false, Qs);
            Qs.m_rc.connect(rcstr_tw_7, rcIfPwh_Test1, ImageSubType.TWW_Rohr, Medium.TWW);
            Q_RasterObj_Interface rcIfPwh_Test2 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0
                                                                          , Angle.LINKS, PosX.posLeftMax, 0, true
                                                                          , PosY.posBottom, rt2, false, false, Qs);
            Qs.m_rc.connect(rcstr_tw_7, rcIfPwh_Test2, ImageSubType.TWW_Rohr, Medium.TWW);
        }
    }
}
