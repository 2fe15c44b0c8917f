/*
 * Builds one strand's TWW piping on the shared Qs.m_rc. Each element is created through a
 * setRaster_ call and then linked with connect. An inlet interface feeds a T at row offset 6, and
 * that T always passes on to the next strand's interface. From the T a branch runs through three
 * armatures whose subtypes come from Qs.m_propDataTW, then through a corner to a T that splits to
 * both outer edges. An extra armature is inserted below the first T only when
 * Qs.IsIsLetzterStrangPwhInliner() is true.
 */
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
    namespace QuaderStrandTW.AnbindungsStrategien
    {
        public class LinksStandardPwh : Abwicklung
        {
            public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
            {
                // Records this strategy's name on Qs before any element is created.
                Qs.HelpString = "LinksStandardPwh";

                // yIf and yT are passed as offsets with PosY.posBottom, while yZweig is passed
                // with PosX.posLeft. The first T and the branch sit at row 6 and the splitting T
                // at row 8; the corner at column 5 follows armatures at columns 2, 3 and 4.
                int yIf = 6;
                int yT = 8;
                int yZweig = 5;

                #region Einspeisung

                // The two interfaces differ only in PosY: posBottom offset 0 for this strand's
                // inlet and posNext offset 1 for the onward link.
                Q_RasterObj_Interface einspeisung = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, 0, true, false, Qs);
                Q_RasterObj_Interface einspeisungNext = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posNext, 1, true, false, Qs);

                Q_RasterObj_T rohrDownT = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, yIf, true, Qs);


                //Letzter Strang in Inliner
                if (Qs.IsIsLetzterStrangPwhInliner()) // Inliner im letzten Strang
                {
                    //rein zirc
                    Q_RasterObj_Armature rohrDownTogeteher;
                    // Sits at row yIf - 1 = 5, between the inlet at row 0 and the T at row 6, and
                    // is turned Angle.OBEN, unlike the other riser pieces.
                    rohrDownTogeteher = Qs.m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 0, true, PosY.posBottom, yIf - 1, true, Qs);


                    Qs.m_rc.connect(einspeisung, rohrDownTogeteher, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    Qs.m_rc.connect(rohrDownTogeteher, rohrDownT, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    Qs.m_rc.connect(einspeisung, rohrDownT, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }

                // Runs after either branch above, so the onward link exists in both cases.
                Qs.m_rc.connect(rohrDownT, einspeisungNext, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                #endregion

                #region Hauptstrang

                // The three armatures are chained in the order m_TWW1, m_TWW2, m_TWW3, starting
                // from the T.
                Q_RasterObj_Armature ArmSpZa18 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 2, true, PosY.posBottom, yIf, true, Qs);
                Qs.m_rc.connect(rohrDownT, ArmSpZa18, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Armature ArmSpZa6 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posBottom, yIf, true, Qs);
                Qs.m_rc.connect(ArmSpZa18, ArmSpZa6, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Armature ArmSpZa2 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 4, true, PosY.posBottom, yIf, true, Qs);
                Qs.m_rc.connect(ArmSpZa6, ArmSpZa2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Angle RohrUp3_4 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, yZweig, true, PosY.posBottom, yIf, true, "winkelEtage", Qs);
                Qs.m_rc.connect(ArmSpZa2, RohrUp3_4, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_T RohrUp3_5 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, yZweig, true, PosY.posBottom, yT, true, Qs);
                Qs.m_rc.connect(RohrUp3_4, RohrUp3_5, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // The last T feeds both posLeftMax and posRightMax at row yT = 8. These interfaces
                // pass false where the inlet interfaces pass true.
                Q_RasterObj_Interface rohrup3_48S0 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, yT, false, false, Qs);
                Qs.m_rc.connect(RohrUp3_5, rohrup3_48S0, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Interface Pwh6_47S0 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yT, false, false, Qs);
                Qs.m_rc.connect(RohrUp3_5, Pwh6_47S0, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                #endregion
            }
        }
    }
}
