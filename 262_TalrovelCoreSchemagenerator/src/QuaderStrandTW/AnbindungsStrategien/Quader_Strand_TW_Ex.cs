/*
 * Lays out pipe symbols for one strand cuboid on the raster container in Qs.m_rc. Each Abwicklung
 * subclass places objects with the container's setRaster_* calls at column and row offsets, then
 * links them in order with connect. StandardAnbindungsStrategie sets the minimum widths and
 * creates that container with a floor line. Because AssembleGeschossLinien assigns a fresh
 * container to Qs.m_rc, objects placed by an AssembleMedium before it runs end up in a container
 * that is then replaced. Queries on Qs, such as IsLetzterStrangPwh and the single-side consumer
 * checks, decide which layout variant is drawn.
 */
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
    /// <summary>
    /// Builds the TWW layout: a vertical run on the right with T pieces at rows 6 and 7, each
    /// feeding a side branch that ends in an armature, and ring connections on rows 8 and 9 whose
    /// shape depends on which side has a single consumer.
    /// </summary>
    public class RechtsStrömungsteilerPwh : Abwicklung
    {
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            
            // Row offsets from the bottom. The T pieces sit at posXU - 1 = 6 and posXU = 7, the
            // end fittings at 10 and 11, and the ring pieces on posXO = 8 and posXO + 1 = 9.
            // Changing either value shifts every object placed relative to it.
            int posXU = 7;
            int posXO = 8;
            Qs.HelpString = "RechtsStrömungsteilerPwh";
            // The first interface sits at bottom row 0 and the second at PosY.posNext offset 1,
            // both in the right column. The run through the T pieces starts at the first and
            // reaches the second only when this is not the last strand.
            Q_RasterObj_Interface strangObenIf = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, 0, true, false, Qs);
            Q_RasterObj_Interface strangUntenIf = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 0, true,
                PosY.posNext, 1, true, false, Qs);
            Q_RasterObj_T strSt1 = Qs.m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0, Angle.OBEN,
                PosX.posRight, 0, true, PosY.posBottom, posXU - 1, true, "strömungsTeilerUntenSt1", Qs);
            // The connect calls follow the run upward: interface, then the T at row 6, then the T
            // at row 7.
            Qs.m_rc.connect(strangObenIf, strSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            
            Q_RasterObj_T strSt2 = Qs.m_rc.setRaster_T(ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW, 0, Angle.OBEN, 
                PosX.posRight,
                0, true, PosY.posBottom, posXU, true, "strömungsTeilerObenSt2", Qs);
            Qs.m_rc.connect(strSt1, strSt2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            
            // On the last strand the run stops after the second T. The inliner variant ends with
            // an armature at row 10 and an end piece at row 11, while the other variant puts a
            // single end piece at row 10. Any other strand hands the run on to the next interface.
            if (Qs.IsLetzterStrangPwh())
            {
                if (Qs.IsIsLetzterStrangPwhInliner())
                {
                    Q_RasterObj_Armature strSt2Arm = Qs.m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW,
                        0,
                        Angle.OBEN, PosX.posRight, 0, true, PosY.posBottom, posXU + 3, true, "roArmZ", Qs);
                    Q_RasterObj_ArmatureEnd strSt2Ende = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Endstueck, Medium.TWW,
                        0, Angle.UNTEN,
                        PosX.posRight, 0, true, PosY.posBottom, posXU + 4, true, "endStück", Qs);

                    Qs.m_rc.connect(strSt2, strSt2Arm, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    Qs.m_rc.connect(strSt2Arm, strSt2Ende, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                }
                else
                {

                    Q_RasterObj_ArmatureEnd dhp = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_ZirkEndeTeiler, Medium.TWW, 0,
                        Angle.OBEN,
                        PosX.posRight, 0, true, PosY.posBottom, posXU + 3, true, "endStück", Qs);
                    Qs.m_rc.connect(strSt2, dhp, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                }
            }
            else
            {
                Qs.m_rc.connect(strSt2, strangUntenIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            // First side branch, all on row 6: an armature end at column offset 2, then a root at
            // column 3 that starts a new run into an angle at column 4. The root is never
            // connected to the armature, so the drawn branch restarts after it.
            Q_RasterObj_ArmatureEnd armatureSt1 = Qs.m_rc.setRaster_ArmatureEnd(
                Qs.m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.RECHTS,
                PosX.posRight, 2, true, PosY.posBottom, posXU - 1, true, "armaturSt1End", Qs);
            Qs.m_rc.connect(strSt1, armatureSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            Q_RasterObj_Root rootSt1 = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                Angle.RECHTS, PosX.posRight, 3, true, PosY.posBottom, posXU - 1, true, "rootSt1", Qs);
            Q_RasterObj_Angle winkelObenSt1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0,
                Angle.RECHTS, PosX.posRight,
                4, true, PosY.posBottom, posXU - 1, true, "winkelObenSt1", Qs);
            Qs.m_rc.connect(rootSt1, winkelObenSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // The second branch repeats the pattern on row 7. Its root at column 3 is the start
            // point for whichever ring piece is chosen below.
            Q_RasterObj_ArmatureEnd armatureSt2 = Qs.m_rc.setRaster_ArmatureEnd(
                Qs.m_propDataTW.m_VAVTWW, Medium.TWW, 0, Angle.RECHTS,
                PosX.posRight, 2, true, PosY.posBottom, posXU, true, "armaturSt2End", Qs);
            Qs.m_rc.connect(strSt2, armatureSt2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            Q_RasterObj_Root winkelObenRootSt2 = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Winkel, Medium.TWW, 0,
                Angle.RECHTS,
                PosX.posRight,
                3, true, PosY.posBottom, posXU, true, "winkelObenRootSt2", Qs);

            // Left-edge interface on row 8, joined only in the single-left and no-single-consumer
            // cases.
            Q_RasterObj_Interface strangLinksRingIf2 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.LINKS, PosX.posLeftMax,
                0, true, PosY.posBottom, posXO, false, false, "strangLinksRingIf2", Qs);
            
            // At most one of these two is set, because the right-side check takes precedence
            // through else if. The null checks at the end of the method use this to tell which of
            // the three cases ran.
            Q_RasterObj_T tStückRausSt2Rechts = null;
            Q_RasterObj_T tStückRausSt2Links = null;
            
            // With a single right consumer, the second branch rises from row 7 to a T at row 9,
            // whose outlet is joined to strangLinksRingIf at the end of the method. With a single
            // left consumer, a T on row 8 feeds the left-edge interface. Otherwise a plain angle
            // on row 8 makes the same link.
            if (Qs.HasSingleRightSideConsumerPwh())
            {
                tStückRausSt2Rechts = Qs.m_rc.setRaster_T(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN, PosX.posRight,
                    3, true, PosY.posBottom, posXO + 1, true, "tStückRausSt2Rechts", Qs);
                Qs.m_rc.connect(winkelObenRootSt2, tStückRausSt2Rechts, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else if (Qs.HasSingleLeftSideConsumerPwh())
            {
                tStückRausSt2Links = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS,
                    PosX.posRight,
                    3, true, PosY.posBottom, posXO, true, "tStückRausSt2Links", Qs);
                Qs.m_rc.connect(winkelObenRootSt2, tStückRausSt2Links, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Qs.m_rc.connect(tStückRausSt2Links, strangLinksRingIf2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
            {
                Q_RasterObj_Angle winkelRausSt2 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN,
                    PosX.posRight, 3, true, PosY.posBottom, posXO, true, "winkelRausSt2", Qs);
                Qs.m_rc.connect(winkelObenRootSt2, winkelRausSt2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Qs.m_rc.connect(winkelRausSt2, strangLinksRingIf2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }


            // Row 9 ring segment: a root at left column offset 0 runs out to an interface at the
            // far left edge.
            Q_RasterObj_Interface strangRechtsRingIf = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.LINKS, PosX.posLeftMax,
                0, true, PosY.posBottom, posXO + 1, false, false, "strangRechtsRingIf", Qs);
            Q_RasterObj_Root strangRechtsRingRoot = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                Angle.RECHTS, PosX.posLeft,
                0, true, PosY.posBottom, posXO + 1, true, "strangRechtsRingRoot", Qs);
            Qs.m_rc.connect(strangRechtsRingRoot, strangRechtsRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);


            // Far-right interface on row 9. What feeds it is decided at the end of the method.
            Q_RasterObj_Interface strangLinksRingIf = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                Angle.LINKS, PosX.posRightMax,
                0, true, PosY.posBottom, posXO + 1, false, false, "strangLinksRingIf", Qs);
            // First branch. With a single left consumer, a T at column 4, row 9, joins
            // winkelObenSt1 to the row 9 left-edge interface. Otherwise an angle on row 8 leads to
            // a far-right interface on that row. This check is made separately from the one above.
            Q_RasterObj_T tStückRausSt1Links = null;
            if (Qs.HasSingleLeftSideConsumerPwh())
            {
                tStückRausSt1Links = Qs.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, PosX.posRight,
                    4, true, PosY.posBottom, posXO + 1, true, "tStückRausSt1Links", Qs);
                Qs.m_rc.connect(winkelObenSt1, tStückRausSt1Links, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Qs.m_rc.connect(tStückRausSt1Links, strangRechtsRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else
            {
                Q_RasterObj_Angle winkelRausSt1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS,
                    PosX.posRight, 4, true, PosY.posBottom, posXO, true, "winkelRausSt1", Qs);
                Qs.m_rc.connect(winkelObenSt1, winkelRausSt1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Q_RasterObj_Interface strangRechtsRingIf2 = Qs.m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                    Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, posXO, false, false, "strangRechtsRingIf2", Qs);

                Qs.m_rc.connect(winkelRausSt1, strangRechtsRingIf2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }


            // Feeding strangLinksRingIf: with a single right consumer it comes from the right-side
            // T. With neither single consumer it comes from a new root at column 1, row 9. In the
            // single-left case nothing is connected to it.
            if (tStückRausSt2Rechts != null)
            {
                Qs.m_rc.connect(tStückRausSt2Rechts, strangLinksRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
            else if (tStückRausSt2Links == null)
            {
                Q_RasterObj_Root strangLinksRingRoot = Qs.m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                    Angle.RECHTS, PosX.posRight,
                    1, true, PosY.posBottom, posXO + 1, true, "strangLinksRingRoot", Qs);

                Qs.m_rc.connect(strangLinksRingRoot, strangLinksRingIf, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }


        }
    }

    /// <summary>
    /// Default attachment strategy. Its two overrides set the minimum widths and prepare the raster
    /// container with a floor line.
    /// </summary>
    public class StandardAnbindungsStrategie : QuaderStrandAnbindungsStrategie
    {
        public StandardAnbindungsStrategie(Quader_Strand_TW_Ex qs) : base(qs)
        {
        }

        protected override void SetQuderMinWidths()
        {
            // Passes the fixed minimum widths 6, 6 and 2 to Qs.
            Qs.setQuderMinWidths(6, 6, 2);
        }

        protected override void AssembleGeschossLinien()
        {
            // A new container sized from the cuboid height and the left and right widths replaces
            // the previous Qs.m_rc. A horizontal line across the full width then goes on bottom
            // row 0.
            Qs.m_rc = new Q_RasterContainer(Qs.m_nQuaderHeight, Qs.m_nWidthL, Qs.m_nWidthR);
            Qs.m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS,
                PosY.posBottom, 0, Qs);
        }
    }

    /// <summary>
    /// Base TWZ layout. It places two interfaces in left column offset 1 and keeps them in fields,
    /// so that subclasses can join them after calling this method.
    /// </summary>
    public class StandardPwhc : Abwicklung
    {
        protected Q_RasterObj_Interface StrangOben;
        protected Q_RasterObj_Interface StrangUnten;
        /// <summary>
        /// Base row for the subclasses' end fittings: row 5 (7 - 2) in StrandConnectedPwhc and row
        /// 11 (7 + 4) in StrömungsteilerPwhc.
        /// </summary>
        protected int PwhAbgangObenY = 7;

        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            Qs.HelpString = "StandardPwhc";
            
            // StrangUnten sits at bottom row 0 and StrangOben at PosY.posNext offset 1. Nothing
            // connects them here.
            StrangUnten = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, "strangUnten", Qs);
            StrangOben = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0,
                Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, "strangOben", Qs);
        }
    }

    

    public class StrandConnectedPwhc : StandardPwhc
    {
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            // The base call must come first, because both branches below read the StrangUnten and
            // StrangOben fields it assigns.
            base.AssembleMedium(Qs);
            // On the last strand, a T at row 5 taken from StrangUnten leads to an armature end in
            // the centre column on the same row, and StrangOben stays unconnected. On any other
            // strand the two interfaces are joined straight through.
            if (Qs.IsLetzterStrangPwh())
            {
                Q_RasterObj_T roT1 = Qs.m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.OBEN,
                    PosX.posLeft, 1, true, PosY.posBottom, PwhAbgangObenY - 2, true, "roT1", Qs);
                Qs.m_rc.connect(StrangUnten, roT1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                Q_RasterObj_ArmatureEnd roZirkIn = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation,
                    Medium.TWZ, 0,
                    Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, PwhAbgangObenY - 2, true, "roZirkIn", Qs);
                Qs.m_rc.connect(roT1, roZirkIn, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            else
            {
                Qs.m_rc.connect(StrangUnten, StrangOben, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
        }
    }
    
    
    public class StrömungsteilerPwhc : StandardPwhc
    {
        public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
        {
            Qs.HelpString = "StrömungsteilerPwhc";
            base.AssembleMedium(Qs);

            // On the last strand, an angle at left column 1, row 11, turns the run into an end
            // fitting at left column 0 on that row, and StrangOben stays unconnected. Otherwise
            // the interfaces are joined directly.
            if (Qs.IsLetzterStrangPwh())
            {
                Q_RasterObj_Angle winkel1 = Qs.m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS,
                    PosX.posLeft, 1, true, PosY.posBottom, PwhAbgangObenY + 4, true, "winkel1", Qs);
                Qs.m_rc.connect(StrangUnten, winkel1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                Q_RasterObj_ArmatureEnd winkel2 = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                    Angle.OBEN,
                    PosX.posLeft, 0, true, PosY.posBottom, PwhAbgangObenY + 4, true, "winkel2", Qs);
                Qs.m_rc.connect(winkel1, winkel2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            else
            {
                Qs.m_rc.connect(StrangUnten, StrangOben, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
        }
    }
}
