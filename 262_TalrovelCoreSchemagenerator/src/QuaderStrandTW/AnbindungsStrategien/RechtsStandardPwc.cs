/*
 * Draws the right-hand TWK layout of a strand. A riser on posRight 1 runs from the bottom
 * interface to the next-level interface, and a T on row rt1 = 5 sends a branch right through three
 * armatures to an angle. From the angle the branch drops in column rck = 5 to a T on row rt3 = 1,
 * which splits into interfaces at the right and left edges of that row. Each object is placed on
 * Qs.m_rc before the connect calls that use it, and every pipe uses TW_Rohr with Medium.TWK.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
    /// <summary>
    /// eine Abwicklung mit 5 Einbauschritten zeichnen:Einedg,TankAuslauf .gif,Armaturentankeingang,Q_RasterObj_Angle.gif ,T.gif.
    /// </summary>
    public class RechtsStandardPwc : Abwicklung
    {
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            //-----------------------------------------RECHTS1_EINBAU---
            int rt1 = 5;
            // rt3 = 1 puts the splitting T and both edge interfaces four rows below the branch row
            // rt1 = 5. rck serves as the column of both the angle and that T, which keeps them in
            // one column.
            int rt3 = 1;
            int rck = 5;
            //-----------------------------------------RECHTS1_EINBAU---
            Qs.HelpString = "RechtsStandardPwc";

            Q_RasterObj_Interface rcRohrIf_Start = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                        , Angle.UNTEN, PosX.posRight, 1, true
                                                        , PosY.posBottom, 0, true, false, Qs);

            Q_RasterObj_Interface rcRohrIf_Etage = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                        , Angle.UNTEN, PosX.posRight, 1, true
                                                        , PosY.posNext, 1, true, false, Qs);

            Q_RasterObj_T rcStr_TW_u_st1 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0
                                                      , Angle.OBEN, PosX.posRight, 1, true
                                                      , PosY.posBottom, rt1, true, Qs);
            // Only when m_bLast is true does an armature sit on row rt1 - 1 = 4, between the start
            // interface and the T. No circulation type is checked here.
            if (Qs.m_bLast == true)
            {
                Q_RasterObj_Armature rcArmatur = Qs.m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                              , Angle.UNTEN, PosX.posRight, 1, true
                                                              , PosY.posBottom, rt1 - 1, true, Qs);
                Qs.m_rc.connect(rcRohrIf_Start, rcArmatur, ImageSubType.TW_Rohr, Medium.TWK);
                Qs.m_rc.connect(rcArmatur, rcStr_TW_u_st1, ImageSubType.TW_Rohr, Medium.TWK);
            }
            else
            {
                Qs.m_rc.connect(rcRohrIf_Start, rcStr_TW_u_st1, ImageSubType.TW_Rohr, Medium.TWK);
            }



            // In both cases the riser continues from the T up to the next-level interface.
            Qs.m_rc.connect(rcStr_TW_u_st1, rcRohrIf_Etage, ImageSubType.TW_Rohr, Medium.TWK);

            // m_TW1, m_TW2 and m_TW3 choose the images of the armatures at posRight 2, 3 and 4 on
            // row 5. They are chained from the T in that order.
            Q_RasterObj_Armature rcArmatur_tw_st1 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TW1, Medium.TWK, 0
                                                                        , Angle.LINKS, PosX.posRight, 2, true
                                                                        , PosY.posBottom, rt1, true, Qs);

            Qs.m_rc.connect(rcStr_TW_u_st1, rcArmatur_tw_st1, ImageSubType.TW_Rohr, Medium.TWK);

            Q_RasterObj_Armature rcArmatur_tw_st2 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TW2, Medium.TWK, 0
                                                                      , Angle.LINKS, PosX.posRight, 3, true
                                                                      , PosY.posBottom, rt1, true, Qs);

            Qs.m_rc.connect(rcArmatur_tw_st1, rcArmatur_tw_st2, ImageSubType.TW_Rohr, Medium.TWK);

            Q_RasterObj_Armature rcArmatur_tw_st3 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TW3, Medium.TWK, 0
                                                                            , Angle.LINKS, PosX.posRight, 4, true
                                                                            , PosY.posBottom, rt1, true, Qs);

            Qs.m_rc.connect(rcArmatur_tw_st2, rcArmatur_tw_st3, ImageSubType.TW_Rohr, Medium.TWK);

            Q_RasterObj_Angle rcWinkelZs1 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0
                                                                              , Angle.OBEN, PosX.posRight, rck, true
                                                                              , PosY.posBottom, rt1, true, "winkelEtage", Qs);
            Qs.m_rc.connect(rcArmatur_tw_st3, rcWinkelZs1, ImageSubType.TW_Rohr, Medium.TWK);

            //---------------------------------Winkelobenstrang 1 bis etage ---
            Q_RasterObj_T rstrbase = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0
                                                        , Angle.LINKS, PosX.posRight, rck, true
                                                        , PosY.posBottom, rt3, true, Qs);
            // The angle on row 5 connects down to the T on row 1 in the same column rck.
            Qs.m_rc.connect(rcWinkelZs1, rstrbase, ImageSubType.TW_Rohr, Medium.TWK);

            // rcbottom (posRightMax) and rcbottoml (posLeftMax) both hang off the same T on row 1.
            // That T therefore has three connections: one from the angle and one to each edge
            // interface.
            Q_RasterObj_Interface rcbottom = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                                         , Angle.LINKS, PosX.posRightMax, 0, true
                                                                         , PosY.posBottom, rt3, false, false, Qs);
            Qs.m_rc.connect(rstrbase, rcbottom, ImageSubType.TW_Rohr, Medium.TWK);
            Q_RasterObj_Interface rcbottoml = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0
                                                                          , Angle.LINKS, PosX.posLeftMax, 0, true
                                                                          , PosY.posBottom, rt3, false, false, Qs);
            Qs.m_rc.connect(rstrbase, rcbottoml, ImageSubType.TW_Rohr, Medium.TWK);
        }
    }
}
