/*
 * Builds one strand's TWK piping on the shared Qs.m_rc around two stacked T-pieces on the riser.
 * The lower T at row 4 serves strand 1 and the upper T at row 5 serves strand 2; each branches to
 * an end armature typed by Qs.m_propDataTW.m_VAVTW. The riser continues to the next strand's
 * interface unless Qs.IsLetzterStrangPwc() is true, in which case it climbs to row 12 and turns
 * into an end unit. Each strand also has a separate root-fed run shaped by
 * HasSingleLeftSideConsumerPwc and HasSingleRightSideConsumerPwc. The T-pieces built there decide
 * how the two ring interfaces at row 0 are fed.
 */
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
    namespace QuaderStrandTW.AnbindungsStrategien
    {
        public class LinksStrömungsteilerPwc : Abwicklung
        {
            public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
            {

                Qs.HelpString = "LinksStrömungsteilerPwc";

                // Riser Ts sit at rows yStück - 1 = 4 and yStück = 5, and the end corners at
                // yStück + 7 = 12. The runs end at rows yZweig = 1 and yZweig - 1 = 0. yWinkel and
                // yRootif are used as PosX.posLeft offsets 3 and 4.
                int yStück = 5;
                int yZweig = 1;
                int yWinkel = 3;
                int yRootif = 4;

                // Both interfaces pass offset 1 with PosX.posRight, where LinksStrömungsteilerPwh
                // passes 0.
                Q_RasterObj_Interface einspeisung = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, Qs);
                Q_RasterObj_Interface einspeisungNext = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, Qs);

                Q_RasterObj_T strömungsTeilerUntenSt1 = Qs.m_rc.setRaster_T(ImageSubType.TW_ZwangsAbzweig_dyn, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, yStück - 1, true,"strömungsTeilerUntenSt1", Qs);
                // Linking order gives the riser inlet, then strand 1's T, then strand 2's T.
                Qs.m_rc.connect(einspeisung, strömungsTeilerUntenSt1, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_T strömungsTeilerObenSt2 = Qs.m_rc.setRaster_T(ImageSubType.TW_ZwangsAbzweig_dyn2, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, yStück, true, "strömungsTeilerObenSt2", Qs);
                Qs.m_rc.connect(strömungsTeilerUntenSt1, strömungsTeilerObenSt2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                if (Qs.IsLetzterStrangPwc())
                {
                    int yArmEnd = yStück + 7;
                    // Last strand: the riser goes up to row 12, turns to column yWinkel - 1 = 2,
                    // and drops to the end unit at row 11. einspeisungNext is then left without a
                    // link.
                    Q_RasterObj_Angle winkelende1 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posBottom, yArmEnd, true, "winkelende1", Qs);
                    Qs.m_rc.connect(strömungsTeilerObenSt2, winkelende1, ImageSubType.TW_Rohr, Medium.TWK, 0);

                    Q_RasterObj_Angle winkelende2 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, yWinkel - 1, true, PosY.posBottom, yArmEnd, true, "winkelende2", Qs);
                    Qs.m_rc.connect(winkelende1, winkelende2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                    Q_RasterObj_ArmatureEnd endStück = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TW_SpuelEinheitStrang, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, yWinkel - 1, true, PosY.posBottom, yArmEnd - 1, true, "endStück", Qs);
                    Qs.m_rc.connect(winkelende2, endStück, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    Qs.m_rc.connect(strömungsTeilerObenSt2, einspeisungNext, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }

                // Strand 1's T at row 4 feeds an end armature at column 2.
                Q_RasterObj_ArmatureEnd armaturSt1End = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posBottom, yStück - 1, true, "armaturStEnd1", Qs);
                Qs.m_rc.connect(strömungsTeilerUntenSt1, armaturSt1End, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // This root at column 3, row 4 is not linked to the riser. It starts strand 1's
                // run, which ends in a T or a corner depending on the branch below.
                Q_RasterObj_Root winkelObenRootSt1 = Qs.m_rc.setRaster_Root(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, yWinkel, true, PosY.posBottom, yStück - 1, true,"winkelObenRootSt1", Qs);

                // At most one of these becomes non-null. The ring wiring at the end reads them to
                // tell which branch ran.
                Q_RasterObj_T tStückUntenSt1 = null;
                Q_RasterObj_T tStückUntenSt1_2 = null;
                // Left is tested first: if both tests hold, only the left T at row yZweig - 1 = 0
                // is built, and it is later linked to the ring.
                if (Qs.HasSingleLeftSideConsumerPwc())
                {
                    tStückUntenSt1 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, yWinkel, true, PosY.posBottom, yZweig - 1,true, "tStückUntenSt1Links", Qs);
                    Qs.m_rc.connect(winkelObenRootSt1, tStückUntenSt1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else if (Qs.HasSingleRightSideConsumerPwc())
                {
                    // Right-side case: this T sits at row 1, and its outlet goes to a posRightMax
                    // interface on the same row.
                    tStückUntenSt1_2 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posBottom, yZweig,true, "tStückUntenSt1Rechts", Qs);
                    Qs.m_rc.connect(winkelObenRootSt1, tStückUntenSt1_2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                    Q_RasterObj_Interface iF_tStückUntenSt1 = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yZweig, false, false, Qs);
                    Qs.m_rc.connect(tStückUntenSt1_2, iF_tStückUntenSt1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    // With neither single consumer, a corner at row 1 leads to the posRightMax
                    // interface instead of a T.
                    Q_RasterObj_Angle winkelUntenSt1 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posLeft, yWinkel, true, PosY.posBottom, yZweig, true,"winkelUntenSt1", Qs);
                    Qs.m_rc.connect(winkelObenRootSt1, winkelUntenSt1, ImageSubType.TW_Rohr, Medium.TWK, 0);

                    Q_RasterObj_Interface iF_tStückUntenSt1 = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yZweig, false, false, Qs);
                    Qs.m_rc.connect(winkelUntenSt1, iF_tStückUntenSt1, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                #region Strang 2
                Q_RasterObj_ArmatureEnd armaturSt2End = Qs.m_rc.setRaster_ArmatureEnd(Qs.m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posBottom, yStück, true,"armaturSt2End", Qs);
                Qs.m_rc.connect(strömungsTeilerObenSt2, armaturSt2End, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // rootSt2 is a TW_Rohr root passing 1, while strand 1's run starts from a
                // TW_Winkel root passing 0. Strand 2's corner sits at column offset yRootif = 4.
                Q_RasterObj_Root rootSt2 = Qs.m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeft, 3, true, PosY.posBottom, yStück, true,"rootSt2", Qs);
                Q_RasterObj_Angle winkelObenSt2 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, yRootif, true, PosY.posBottom, yStück, true, "winkelObenSt2", Qs);
                Qs.m_rc.connect(rootSt2, winkelObenSt2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_T tStückUntenSt2 = null;
                // Only the right-side test shapes strand 2. Its T at row 0 is later linked to the
                // ring; otherwise a corner at row 1 feeds a posLeftMax interface.
                if (Qs.HasSingleRightSideConsumerPwc())
                {
                    tStückUntenSt2 = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, yRootif, true, PosY.posBottom, yZweig - 1, true,"tStückUntenSt2Rechts", Qs);
                    Qs.m_rc.connect(winkelObenSt2, tStückUntenSt2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    Q_RasterObj_Angle winkelUntenSt2 = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, yRootif, true, PosY.posBottom, yZweig, true,"winkelUntenSt2", Qs);
                    Qs.m_rc.connect(winkelObenSt2, winkelUntenSt2, ImageSubType.TW_Rohr, Medium.TWK, 0);

                    Q_RasterObj_Interface iF_tStückUntenSt2 = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, yZweig, false, false, Qs);
                    Qs.m_rc.connect(winkelUntenSt2, iF_tStückUntenSt2, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                #endregion

                // This posLeftMax interface at row 0 can be fed in two ways. Strand 1's left T
                // feeds it when present; a new root at column 0 feeds it when strand 1 built only
                // a corner. When tStückUntenSt1_2 was built, neither branch runs, and this method
                // adds no link to it.
                Q_RasterObj_Interface strangLinksRingIf = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, yZweig - 1, false, false, "strangRechtsRingIf", Qs);
                if (tStückUntenSt1 != null)
                {
                    Qs.m_rc.connect(tStückUntenSt1, strangLinksRingIf, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else if (tStückUntenSt1_2 == null)
                {
                    Q_RasterObj_Root strangRechtsRingRoot = Qs.m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1,Angle.RECHTS, PosX.posLeft, 0, true, PosY.posBottom, yZweig - 1, true, "strangRechtsRingRoot", Qs);
                    Qs.m_rc.connect(strangRechtsRingRoot, strangLinksRingIf, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }

                // The posRightMax interface at row 0 is fed by strand 2's T if built. Otherwise it
                // is fed by a root at PosX.posRight offset 1, the riser's column.
                Q_RasterObj_Interface strangRechtsRingIf = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, yZweig - 1, false, false, "strangLinksRingIf", Qs);
                if (tStückUntenSt2 != null)
                {
                    Qs.m_rc.connect(tStückUntenSt2, strangRechtsRingIf, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    Q_RasterObj_Root strangLinksRingRoot = Qs.m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1,Angle.RECHTS, PosX.posRight, 1, true, PosY.posBottom, yZweig - 1, true, "strangLinksRingRoot", Qs);
                    Qs.m_rc.connect(strangLinksRingRoot, strangRechtsRingIf, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            }
        }
    }
}
