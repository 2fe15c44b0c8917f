/*
 * Builds one strand's TWW piping on the shared Qs.m_rc around two stacked T-pieces on the riser at
 * rows 6 and 7. Each T branches to an end armature typed by Qs.m_propDataTW.m_VAVTWW. The riser
 * continues to the next strand's interface unless Qs.IsLetzterStrangPwh() is true; then it ends in
 * one of two end arrangements chosen by Qs.IsIsLetzterStrangPwhInliner(). Separate root-fed runs
 * for each strand reach rows 8 and 9, shaped by HasSingleRightSideConsumerPwh and
 * HasSingleLeftSideConsumerPwh. The T-pieces built there decide how the two ring interfaces at row
 * 9 are fed.
 */
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
    namespace QuaderStrandTW.AnbindungsStrategien
    {

        public class LinksStrömungsteilerPwh : Abwicklung
        {
            public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
            {
                // Riser Ts sit at rows yStück1 - 1 = 6 and yStück1 = 7. The runs end at yStück2 =
                // 8, and the ring lies at yStück2 + 1 = 9, at larger offsets than the riser Ts.
                // LinksStrömungsteilerPwc puts its ring at row 0 instead.
                int yStück1 = 7;
                int yStück2 = 8;

                Qs.HelpString = "LinksStrömungsteilerPwh";

                // Both interfaces use PosX.posRight offset 0, the same column as LinksStandardPwh.
                Q_RasterObj_Interface einspeisung = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, 0, true, false, Qs);
                Q_RasterObj_Interface einspeisungNext = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posNext, 1, true, false, Qs);

                Q_RasterObj_T strömungsTeilerUntenSt1 = Qs.m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, yStück1 - 1, true, "strömungsTeilerUntenSt1", Qs);
                Qs.m_rc.connect(einspeisung, strömungsTeilerUntenSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_T strömungsTeilerObenSt2 = Qs.m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, yStück1, true, "strömungsTeilerObenSt2", Qs);
                Qs.m_rc.connect(strömungsTeilerUntenSt1, strömungsTeilerObenSt2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // Last strand with the inliner: an armature at row 10 and an end piece at row 11
                // cap the riser. Without the inliner, a single end piece at row 10 does. In both
                // cases einspeisungNext gets no link.
                if (Qs.IsLetzterStrangPwh())
                {
                    if (Qs.IsIsLetzterStrangPwhInliner()) // Inliner im letzten Strang
                    {
                        Q_RasterObj_Armature winkelende1 = Qs.m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 0, true, PosY.posBottom, yStück1 + 3, true, Qs);
                        Q_RasterObj_ArmatureEnd endStück = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Endstueck, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, yStück1 + 4, true, "endStück", Qs);

                        Qs.m_rc.connect(strömungsTeilerObenSt2, winkelende1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        Qs.m_rc.connect(winkelende1, endStück, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                    else
                    {
                        Q_RasterObj_ArmatureEnd endStück = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_ZirkEndeTeiler, Medium.TWW, 0, Angle.OBEN, PosX.posRight, 0, true, PosY.posBottom, yStück1 + 3, true, "endStück", Qs);
                        Qs.m_rc.connect(strömungsTeilerObenSt2, endStück, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    }
                }
                else
                {
                    Qs.m_rc.connect(strömungsTeilerObenSt2, einspeisungNext, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }

                // Strand 1's T at row 6 feeds the end armature at column 2.
                Q_RasterObj_ArmatureEnd armaturSt1End = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posBottom, yStück1 - 1, true, "armaturSt1End", Qs);
                Qs.m_rc.connect(strömungsTeilerUntenSt1, armaturSt1End, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                // Strand 1's run is not linked to the riser. It starts at a root at column 3,
                // linked to an angle element at column 4, both on row 6.
                Q_RasterObj_Root rootSt1 = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 3, true, PosY.posBottom, yStück1 - 1, true, "rootSt1", Qs);
                Q_RasterObj_Angle winkelObenSt1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, 4, true, PosY.posBottom, yStück1 - 1, true, "winkelObenSt1", Qs);
                Qs.m_rc.connect(rootSt1, winkelObenSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_T tStückRausSt1 = null;
                // If the right-side test holds, the run ends in a T at row 9 that later feeds the
                // posRightMax ring interface. Otherwise a corner at row 8 leads to a posLeftMax
                // interface on that row.
                if (Qs.HasSingleRightSideConsumerPwh())
                {
                    tStückRausSt1 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 4, true, PosY.posBottom, yStück2 + 1, true, "tStückRausSt1Rechts", Qs);
                    Qs.m_rc.connect(winkelObenSt1, tStückRausSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    Q_RasterObj_Angle winkelRausSt1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, 4, true, PosY.posBottom, yStück2, true, "winkelRausSt1", Qs);
                    Qs.m_rc.connect(winkelObenSt1, winkelRausSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    Q_RasterObj_Interface if_tStückRausSt1 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posLeftMax, 0, true, PosY.posBottom, yStück2, false, false, Qs);
                    Qs.m_rc.connect(winkelRausSt1, if_tStückRausSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }


                // Strand 2 branches from the upper T at row 7. Its run starts from a TWW_Winkel
                // root at column 3, with no separate angle element.
                Q_RasterObj_ArmatureEnd armaturSt2End = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posBottom, yStück1, true, "armaturSt2End", Qs);
                Qs.m_rc.connect(strömungsTeilerObenSt2, armaturSt2End, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Root winkelObenRootSt2 = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, 3, true, PosY.posBottom, yStück1, true,"winkelObenRootSt2", Qs);

                Q_RasterObj_T tStückRausSt2 = null;
                Q_RasterObj_T tStückRausSt2_2 = null;
                // Left is tested first, so with both tests true strand 2 gets the row-9 T feeding
                // the posLeftMax ring. When only the right-side test holds, strand 1 has also
                // built its row-9 T.
                if (Qs.HasSingleLeftSideConsumerPwh())
                {
                    tStückRausSt2 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 3, true, PosY.posBottom, yStück2 + 1, true,"tStückRausSt2Links", Qs);
                    Qs.m_rc.connect(winkelObenRootSt2, tStückRausSt2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else if (Qs.HasSingleRightSideConsumerPwh())
                {
                    // This right-side T sits at row 8 and feeds a posRightMax interface directly,
                    // not the ring.
                    tStückRausSt2_2 = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 3, true, PosY.posBottom, yStück2, true,"tStückRausSt2Rechts", Qs);
                    Qs.m_rc.connect(winkelObenRootSt2, tStückRausSt2_2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    Q_RasterObj_Interface iF_tStückRausSt2 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yStück2, false, false, Qs);
                    Qs.m_rc.connect(tStückRausSt2_2, iF_tStückRausSt2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    // With neither single consumer, a corner at row 8 feeds a posRightMax
                    // interface on the same row.
                    Q_RasterObj_Angle winkelRausSt1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posBottom, yStück2, true, "winkelRausSt2", Qs);
                    Qs.m_rc.connect(winkelObenRootSt2, winkelRausSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    Q_RasterObj_Interface if_tStückRausSt1 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yStück2, false, false, Qs);
                    Qs.m_rc.connect(winkelRausSt1, if_tStückRausSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }


                // Both ring interfaces lie on row 9. strangLinksRingRoot is always created at
                // PosX.posRight offset 1, but it is linked only when strand 1 built no T.
                Q_RasterObj_Interface strangLinksRingIf = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, yStück2 + 1, false, false, "strangRechtsRingIf", Qs);

                Q_RasterObj_Root strangLinksRingRoot = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posRight, 1, true, PosY.posBottom, yStück2 + 1, true, "strangLinksRingRoot", Qs);

                Q_RasterObj_Interface strangRechtsRingIf = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yStück2 + 1, false, false, "strangLinksRingIf", Qs);
                // The posRightMax ring interface takes strand 1's T when present, otherwise the
                // root created above.
                if (tStückRausSt1 != null)
                {
                    Qs.m_rc.connect(tStückRausSt1, strangRechtsRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    Qs.m_rc.connect(strangLinksRingRoot, strangRechtsRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }

                // The posLeftMax ring interface takes strand 2's left T when present. With no
                // strand 2 T, a root at column 0 feeds it; with only the right-side T, no link to
                // it is made here.
                if (tStückRausSt2 != null)
                {
                    Qs.m_rc.connect(tStückRausSt2, strangLinksRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    return;
                }
                else if (tStückRausSt2_2 == null)
                {
                    Q_RasterObj_Root strangRechtsRingRoot = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 0, true, PosY.posBottom, yStück2 + 1, true, "strangRechtsRingRoot", Qs);
                    Qs.m_rc.connect(strangRechtsRingRoot, strangLinksRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
        }

    }
}
