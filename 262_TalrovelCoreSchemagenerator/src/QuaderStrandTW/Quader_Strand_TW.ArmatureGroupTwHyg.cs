/*
 * Builds the Medium.TWK pipe group of a Quader_Strand_TW. The layout depends on m_hygFlagTW, on
 * posT (bottom or top) and on the settings in m_propDataTW. Two anchors are made first: the lower
 * interface Rohr0, and the object Rohr1 where the chain ends. The first switch folds m_hygFlagTW
 * and m_propDataTW.m_bOnlyConnection into the layout value Flag and the local OnlyConnection. The
 * second switch then creates T pieces, armatures, angles, roots and interfaces with
 * m_rc.setRaster_* calls and links each new object to its predecessor with m_rc.connect, leading
 * from Rohr0 through the T pieces to Rohr1. The _S layouts hand their branch point to
 * BuildLeftArmatureGroupTWK_HYG_SPUEL or BuildRightArmatureGroupTWK_HYG_SPUEL.
 */
using System.Windows.Forms;

using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public partial class Quader_Strand_TW : Quader_Strand
    {
        /// <summary>
        /// posT chooses bottom or top placement and flips the sign of most height offsets below.
        /// posHeightTWK is the row of the first T piece in most layouts. posHeightTWK_Top is the
        /// row of the extra root/interface pairs when the group is placed at the top. Both ints are
        /// passed by value, so the LRM, LRL and LRR branches can change them freely without the
        /// caller seeing it.
        /// </summary>
        private void BuildArmatureGroupTW_HYG(PosY posT, int posHeightTWK, int posHeightTWK_Top)
        {
            // HelpString is overwritten again in every case except NOW_SPUEL, and again inside the
            // LRL and LRR sub-branches. After the call it therefore holds the name of the last
            // branch reached. It keeps this method name only when Flag is NOW_SPUEL or a value
            // without a case.
            HelpString = "BuildArmatureGroupTW_HYG";

            // These locals hold the objects returned by the m_rc.setRaster_* calls, so that later
            // m_rc.connect calls can refer to them. Each case uses its own subset. Some locals
            // (Rohr5, Rohr8, Rohr9, Rohr15) are reassigned inside one branch after their earlier
            // object has already been connected.
            Q_RasterObj_Base Rohr0;
            Q_RasterObj_Base Rohr1;
            Q_RasterObj_Base Rohr2;
            Q_RasterObj_Base Rohr3;
            Q_RasterObj_Base Rohr4;
            Q_RasterObj_Base Rohr5;
            Q_RasterObj_Base Rohr6;
            Q_RasterObj_Base Rohr7;
            Q_RasterObj_Base Rohr8;
            Q_RasterObj_Base Rohr9;
            Q_RasterObj_Base Rohr10;
            Q_RasterObj_Base Rohr11;
            Q_RasterObj_Base Rohr13;
            Q_RasterObj_Base Rohr14;
            Q_RasterObj_Base Rohr15;
            Q_RasterObj_Base Rohr16;
            Q_RasterObj_Base Rohr17;
            Q_RasterObj_Base Rohr18;
            Q_RasterObj_Base Rohr19;
            Q_RasterObj_Base Rohr20;
            Q_RasterObj_Base Rohr21;
            Q_RasterObj_Base Rohr22;

            // These two subtypes are used only for the stacked T pieces (Rohr2/Rohr3 and the LRM
            // pieces Rohr2L/Rohr3R/Rohr25/Rohr26) in the L, R and LRM layouts. The _S layouts
            // place a TW_Abzweig T or a TW_Kreuz cross instead and never read them.
            ImageSubType tsubtype;
            ImageSubType t2subtype;

            // When m_propDataTW.m_bDynamicStroemungsteilerTW is set, the _dyn variants are used
            // for both stacked T pieces. Otherwise the plain variants are used. The choice applies
            // to the whole call.
            if (m_propDataTW.m_bDynamicStroemungsteilerTW)
            {
                tsubtype = ImageSubType.TW_ZwangsAbzweig_dyn;
                t2subtype = ImageSubType.TW_ZwangsAbzweig_dyn2;
            }
            else
            {
                tsubtype = ImageSubType.TW_ZwangsAbzweig;
                t2subtype = ImageSubType.TW_ZwangsAbzweig2;

            }

            // Rohr0 is fixed at PosY.posBottom, height 0, in posRight column 1, regardless of
            // posT. Every layout case except NOW_SPUEL starts its chain with a connect out of
            // Rohr0: to Rohr2 in most cases, to Rohr25 in LRM at the top, and to the cross Rohr81
            // in LRM_S.
            Rohr0 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
            // Scheitelpunkt zwischen 2 Rohren (Wichtig! Der muss vor dem if-Block für dann jeweils die zweite Verbindung definieren)
            if (hasMedium(m_lastMediumFlag, Medium.TWK) && (int)m_hygFlagTW < 6)
            {
                // This block runs only when m_lastMediumFlag contains Medium.TWK and m_hygFlagTW,
                // cast to int, is below 6. offset moves the row ho relative to posHeightTWK. The
                // shift is positive for bottom placement and negative for top placement, with its
                // own values for Hyg.LRM.
                int offset;

                // Offset table: bottom with LRM gives 4, bottom otherwise gives 2, top with LRM
                // gives -2, top otherwise gives -3. LRM needs more room at the bottom because that
                // layout stacks a second T pair two rows above the first.
                if (posT == PosY.posBottom)
                {
                    if (m_hygFlagTW == Hyg.LRM)
                        offset = 4;
                    else
                        offset = 2;
                }
                else
                {
                    if (m_hygFlagTW == Hyg.LRM)
                        offset = -2;
                    else
                        offset = -3;
                }

                // Worked example with posHeightTWK = 10. Bottom non-LRM gives ho = 14. Bottom LRM
                // gives 16. Top non-LRM gives 9. Top LRM gives 10. Rohr1 goes one row lower at
                // ho-1, so at 13, 15, 8 or 9. In bottom LRM the second T pair sits at 12 and 13,
                // so Rohr1 at 15 lies above it.
                int ho = posHeightTWK + offset + 2;

                // Kalt-Warmwasser-Strang
                Rohr1 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posBottom, ho - 1, true, "rohr", this);

                // Chain at the end of the strand: the armature Rohr1 at ho-1 joins the angle
                // Angle1 at ho in posRight column 1. From there it runs to Angle2 at ho in posLeft
                // column 2, then to the TW_SpuelEinheitStrang end at ho-1. The switch below joins
                // its last T piece into Rohr1, so the T chain continues into this loop.
                Q_RasterObj_Angle Angle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posBottom, ho, true, "winkelende1", this);
                m_rc.connect(Rohr1,
                             Angle1,
                             ImageSubType.TW_Rohr,
                             Medium.TWK,
                             0);
                // Angle2 shares the row ho with Angle1 but moves to posLeft column 2. The
                // horizontal stretch of the loop therefore lies entirely on row ho.
                Q_RasterObj_Angle Angle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 2, true, PosY.posBottom, ho, true, "winkelende2", this);
                m_rc.connect(Angle1,
                             Angle2,
                             ImageSubType.TW_Rohr,
                             Medium.TWK,
                             0);
                // The loop closes with an armature end one row below Angle2, mirroring Rohr1's row
                // on the other side. No further connect leaves it.
                Q_RasterObj_ArmatureEnd ArmatureEnd = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_SpuelEinheitStrang, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 2, true, PosY.posBottom, ho - 1, true, "endStück", this);
                m_rc.connect(Angle2,
                             ArmatureEnd,
                             ImageSubType.TW_Rohr,
                             Medium.TWK,
                             0);
            }
            else
            {
                // Without Medium.TWK in m_lastMediumFlag, or when m_hygFlagTW is 6 or more, Rohr1
                // is a plain interface in the next row (PosY.posNext, height 1). The T chain of
                // the switch then ends at this interface instead of the loop. Either way, Rohr1 is
                // assigned before any case connects into it.
                Rohr1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
            }

            // Flag picks the layout case of the second switch. OnlyConnection is true only for
            // Hyg.LRL and Hyg.LRR. Inside cases L and R it tells those flags apart from plain
            // Hyg.L and Hyg.R. It is a different value from m_propDataTW.m_bOnlyConnection, which
            // the cases test separately.
            Hyg Flag;
            bool OnlyConnection;

            // Mapping traced case by case. LRL goes to L and LRR goes to R, both with
            // OnlyConnection true. LRL_S becomes L_S and LRR_S becomes R_S when
            // m_propDataTW.m_bOnlyConnection is set; otherwise each keeps its own case. Every
            // other flag passes through unchanged with OnlyConnection false.
            switch (m_hygFlagTW)
            {
                case Hyg.LRL:
                    // LRL reuses the L layout. The true value here sends case L into its LRL
                    // sub-branch instead of the plain L armature chain.
                    OnlyConnection = true;
                    Flag = Hyg.L;
                    break;
                case Hyg.LRR:
                    // LRR reuses the R layout. The true value here sends case R into its LRR
                    // sub-branch.
                    OnlyConnection = true;
                    Flag = Hyg.R;
                    break;
                case Hyg.LRL_S:
                    // With m_bOnlyConnection set, LRL_S falls into the single-sided L_S layout and
                    // its helper call. Otherwise it keeps its own Hyg.LRL_S case further down.
                    if (m_propDataTW.m_bOnlyConnection)
                        Flag = Hyg.L_S;
                    else
                        Flag = m_hygFlagTW;

                    // None of the _S flags leaves OnlyConnection true, because the L_S, R_S, LRL_S
                    // and LRR_S cases never read it.
                    OnlyConnection = false;

                    break;
                case Hyg.LRR_S:
                    // Same folding as LRL_S, mirrored: with m_bOnlyConnection set, LRR_S becomes
                    // R_S; otherwise it stays LRR_S.
                    if (m_propDataTW.m_bOnlyConnection)
                        Flag = Hyg.R_S;
                    else
                        Flag = m_hygFlagTW;

                    OnlyConnection = false;

                    break;
                // L, R, LRM, the _S flags already in their own form, NOW_SPUEL and any other value
                // keep m_hygFlagTW as Flag. A value with no matching case below builds nothing
                // beyond Rohr0 and Rohr1.
                default:
                    OnlyConnection = false;
                    Flag = m_hygFlagTW;
                    break;
            }

            int offset2; // Ort vom T.Stück bei LRL,LRR; Ort vom PseudpRoot bei L, R
            int offset3; // siehe offfset2
            int offset4;

            // offset2 is the step from the first T row to the second: +1 at the bottom and -1 at
            // the top. offset3 and offset4 go into the integer argument right after Medium.TWK.
            // offset3 is used for the root/interface pair Rohr5/Rohr7 and its connect, offset4 for
            // the armature Rohr9. None of the three is assigned outside the cases that read it.
            switch (Flag)
            {
                // This case is reached both for Hyg.R and, via the first switch, for Hyg.LRR. Only
                // the latter arrives with OnlyConnection true. Columns are counted from posRight,
                // and the T pieces use Angle.OBEN.
                case Hyg.R: // bei LRR
                    HelpString = "case Hyg.R";

                    // Offset values per placement. At the bottom: offset2 = 1, offset3 = 1,
                    // offset4 = 0. At the top, offset2 is -1. offset3/offset4 then depend on the
                    // flag: 1/0 for LRR and 0/1 for plain R. So only a top-placed plain R passes 1
                    // to the armature Rohr9 and 0 to the root pair.
                    if (posT == PosY.posBottom)
                    {
                        offset2 = 1;
                        offset3 = 1;
                        offset4 = 0;
                    }
                    else
                    {
                        offset2 = -1;
                        if (m_hygFlagTW == Hyg.LRR)
                        {
                            offset3 = 1; //Root
                            offset4 = 0; // Arm
                        }
                        else
                        {
                            offset3 = 0; // Arm
                            offset4 = 1; // Root
                        }
                    }

                    // The two stacked T pieces sit in posRight column 1. With posHeightTWK = 10,
                    // Rohr2 is at 10 and Rohr3 is at 11 at the bottom or 9 at the top. The chain
                    // runs Rohr0, Rohr2, Rohr3, Rohr1, with one connect per step.
                    Rohr2 = m_rc.setRaster_T(tsubtype, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1", this);
                    m_rc.connect(Rohr0,
                                Rohr2,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    Rohr3 = m_rc.setRaster_T(t2subtype, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK + offset2, true, "roT2", this);
                    m_rc.connect(Rohr2,
                                Rohr3,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // This connect needs Rohr1, which both branches of the if block above have
                    // assigned. After it, the vertical line from Rohr0 to Rohr1 is complete.
                    m_rc.connect(Rohr3,
                                 Rohr1,
                                 ImageSubType.TW_Rohr,
                                 Medium.TWK,
                                 0);

                    // Rohr14 is an armature end of type m_propDataTW.m_VAVTW in posRight column 2
                    // on Rohr3's row, fed from the upper T piece. In the m_bOnlyConnection branch
                    // it is also joined into Rohr13.
                    Rohr14 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK + offset2, true, "roArmOben1", this);
                    m_rc.connect(Rohr3,
                                 Rohr14,
                                 ImageSubType.TW_Rohr,
                                 Medium.TWK,
                                 0);

                    // This test uses the settings flag, not the local OnlyConnection. The branch
                    // builds Rohr2, then an m_VAVTW armature in column 2, then a TW_Abzweig end in
                    // column 3, then a TW_Anschlussteil end in column 4, all on posHeightTWK. The
                    // branch therefore ends in a connection part instead of roots and interfaces.
                    if (m_propDataTW.m_bOnlyConnection)
                    {
                        Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, this);
                        m_rc.connect(Rohr2,
                                    Rohr9,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr10 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 3, true, posT, posHeightTWK, true, this);
                        m_rc.connect(Rohr9,
                                    Rohr10,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        // Rohr13 in posRight column 4 is the meeting point of both rows: Rohr10
                        // from the lower row connects to it here, and Rohr14 from the upper row
                        // connects to it below.
                        Rohr13 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 4, true, posT, posHeightTWK, false, this);
                        m_rc.connect(Rohr10,
                                    Rohr13,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr11 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 3, true, posT, posHeightTWK + offset2, false, this);
                        // Rohr14 on the upper row is joined into Rohr13 on the lower row, so both
                        // T outputs end at the same TW_Anschlussteil.
                        m_rc.connect(Rohr14,
                                    Rohr13,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                    }
                    else
                    {
                        // Without m_bOnlyConnection, the upper T row ends in a root in posRight
                        // column 3 and an interface at posRightMax, both on posHeightTWK +
                        // offset2. offset3 is passed to both and to their connect. Example: at the
                        // bottom it is 1; at the top it is 1 for LRR and 0 for plain R.
                        Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, offset3, Angle.RECHTS, PosX.posRight, 3, true, posT, posHeightTWK + offset2, true, "roPseudoRoot1", this);
                        Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, offset3, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK + offset2, false, false, "roInterR_ObenX", this);
                        m_rc.connect(Rohr5,
                                    Rohr7,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    offset3);
                        // OnlyConnection is false here only for plain Hyg.R. Hyg.LRR takes the
                        // else branch with its own end pieces.
                        if (!OnlyConnection)
                        {

                            // Rohr9 is a pass-through armature, not an end, because the chain
                            // continues from it to an angle or to an interface. offset4 is passed
                            // from the table above.
                            Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, offset4, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, "roArm1", this);
                            m_rc.connect(Rohr2,
                                        Rohr9,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            // At the bottom, the lower row leaves through an angle in column 4. It
                            // then drops to a TW_Abzweig T at height 0 that feeds two interfaces,
                            // one at posRightMax and one at posLeftMax, both at height 0. At the
                            // top, a single posRightMax interface on posHeightTWK takes Rohr9
                            // directly.
                            if (posT == PosY.posBottom)
                            {
                                Rohr17 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 4, true, posT, posHeightTWK, true, "roAng1", this);
                                m_rc.connect(Rohr9,
                                        Rohr17,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                                // The T is placed at height 0 whatever posHeightTWK is. It is the
                                // branching point of the two height-0 interfaces connected next.
                                Rohr15 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 4, true, posT, 0, false, "roT3", this);
                                m_rc.connect(Rohr17,
                                        Rohr15,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                                Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, 0, false, false, "roInterR", this);
                                m_rc.connect(Rohr15,
                                        Rohr6,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                                Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, 0, false, false, "roInterL", this);
                                m_rc.connect(Rohr15,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            }
                            else
                            {
                                // This is the top placement of plain R, so no T at height 0 is
                                // built. The interface carries 1 in the argument after Medium.TWK
                                // and sits on Rohr9's own row.
                                Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK, false, false, "roInterRX", this);
                                m_rc.connect(Rohr9,
                                    Rohr6,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                            }
                        }
                        else // LRR
                        {
                            // LRR sub-branch. Rohr9 is an armature end, and a root Rohr4 with
                            // argument 1 in column 3 is joined after it. The chain then goes to
                            // angle Rohr17 in column 4 on posHeightTWK, then to angle Rohr21 on
                            // posHeightTWK - offset2, then to the posLeftMax interface Rohr8.
                            // Example with 10: Rohr21 sits at 9 at the bottom and 11 at the top,
                            // i.e. on the far side of the first T row from Rohr3.
                            HelpString = "case Hyg.R=LRR";

                            Rohr9 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, "roArm1_LRR", this);
                            m_rc.connect(Rohr2,
                                        Rohr9,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr4 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 3, true, posT, posHeightTWK, true, "roPseudoRoot2_LRR", this);
                            m_rc.connect(Rohr9,
                                        Rohr4,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr17 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 1, Angle.OBEN, PosX.posRight, 4, true, posT, posHeightTWK, true, "roAng1_LRR", this);
                            m_rc.connect(Rohr4,
                                        Rohr17,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr21 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 4, true, posT, posHeightTWK - offset2, true, "roAng2_LRR", this);
                            // From Rohr17 onward the connects pass 1 in the last argument,
                            // matching the 1 given to Rohr21 and Rohr8.
                            m_rc.connect(Rohr17,
                                        Rohr21,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        1);

                            Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK - offset2, false, false, "roInterL_LRR", this);
                            m_rc.connect(Rohr21,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        1);

                            // At the bottom, both extra pairs below go to height 0. At the top,
                            // they use the caller's posHeightTWK_Top. The assignment changes only
                            // this call's copy of the parameter.
                            if (posT == PosY.posBottom)
                                posHeightTWK_Top = 0;

                            // Two free-standing pairs: root Rohr22 at posCenter to interface Rohr6
                            // at posRightMax, and root Rohr18 in posLeft column 1 to interface
                            // Rohr8 at posLeftMax. Neither pair is connected to the T chain in
                            // this method.
                            Rohr22 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK_Top, true, "roPseudoRoot3_LRR", this);

                            Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK_Top, false, false, "roInterR_LRR", this);
                            m_rc.connect(Rohr22,
                                        Rohr6,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr18 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK_Top, true, "roPseudoRoot4_LRR", this);

                            // Rohr8 is reassigned here. Its previous object was already connected
                            // to Rohr21, so the reassignment does not undo that link.
                            Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK_Top, false, false, "roInterL_LRR", this);
                            m_rc.connect(Rohr18,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                        }
                    }

                    break;

                // This case is reached for Hyg.L and, via the first switch, for Hyg.LRL. It
                // mirrors case R: the T pieces use Angle.UNTEN, the armatures sit at posCenter 0,
                // and the roots, angles and ends are counted from posLeft.
                case Hyg.L:
                    HelpString = "case Hyg.L";

                    // The offsets match case R. Bottom gives 1, 1, 0. At the top, offset2 is -1
                    // and offset3/offset4 are 1/0 for LRL and 0/1 for plain L.
                    if (posT == PosY.posBottom)
                    {
                        offset2 = 1;
                        offset3 = 1;    // wird auch die Richtung im T-Stück bei LRL beeinflussen
                        offset4 = 0;
                    }
                    else
                    {
                        if (m_hygFlagTW == Hyg.LRL)
                        {
                            offset3 = 1; //Root
                            offset4 = 0; // Arm
                        }
                        else
                        {
                            offset3 = 0; // Arm
                            offset4 = 1; // Root
                        }

                        offset2 = -1;
                    }

                    // The stacked T pieces use the same rows as case R. With posHeightTWK = 10,
                    // Rohr2 is at 10 and Rohr3 is at 11 at the bottom or 9 at the top. The chain
                    // is Rohr0, Rohr2, Rohr3, Rohr1.
                    Rohr2 = m_rc.setRaster_T(tsubtype, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1", this);
                    m_rc.connect(Rohr0,
                                Rohr2,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    Rohr3 = m_rc.setRaster_T(t2subtype, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK + offset2, true, "roT2", this);
                    m_rc.connect(Rohr2,
                                Rohr3,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    m_rc.connect(Rohr3,
                                Rohr1,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // The upper armature end of type m_VAVTW sits at posCenter 0 on Rohr3's row.
                    Rohr14 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK + offset2, true, "roArmOben1", this);
                    m_rc.connect(Rohr3,
                                Rohr14,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // With m_bOnlyConnection, the lower row runs Rohr2, then armature Rohr9 at
                    // posCenter, then a TW_Abzweig end in posLeft column 3, then a
                    // TW_Anschlussteil in posLeft column 4. Rohr10 also branches to an angle in
                    // column 3 on the second row, which ends in a TW_Rohr end in column 1. At 10,
                    // that second row is 11 at the bottom and 9 at the top.
                    if (m_propDataTW.m_bOnlyConnection)
                    {
                        Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, "roArm1", this);
                        m_rc.connect(Rohr2,
                            Rohr9,
                            ImageSubType.TW_Rohr,
                            Medium.TWK,
                            0);
                        Rohr10 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeightTWK, true, "roT4", this);
                        m_rc.connect(Rohr9,
                            Rohr10,
                            ImageSubType.TW_Rohr,
                            Medium.TWK,
                            0);

                        Rohr13 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 4, true, posT, posHeightTWK, false, "roInterX", this);
                        m_rc.connect(Rohr10,
                            Rohr13,
                            ImageSubType.TW_Rohr,
                            Medium.TWK,
                            0);

                        Rohr17 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeightTWK + offset2, false, "roAng1", this);
                        m_rc.connect(Rohr10,
                            Rohr17,
                            ImageSubType.TW_Rohr,
                            Medium.TWK,
                            0);

                        Rohr11 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 1, true, posT, posHeightTWK + offset2, false, "roArm2", this);
                        m_rc.connect(Rohr17,
                            Rohr11,
                            ImageSubType.TW_Rohr,
                            Medium.TWK,
                            0);
                    }
                    else
                    {
                        // Without m_bOnlyConnection, the upper row ends in a root in posLeft
                        // column 1 and an interface at posLeftMax on posHeightTWK + offset2.
                        // offset3 is passed to both and to their link, as in case R.
                        Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, offset3, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK + offset2, true, "roPseudoRoot1", this);
                        Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, offset3, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK + offset2, false, false, "roInterR_Oben", this);
                        m_rc.connect(Rohr5,
                                    Rohr7,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    offset3);
                        // OnlyConnection is false here only for plain Hyg.L. Hyg.LRL takes the
                        // else branch.
                        if (!OnlyConnection)
                        {
                            Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, offset4, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, "roArm1_X", this);
                            m_rc.connect(Rohr2,
                                        Rohr9,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            // At the bottom, the layout mirrors case R. An angle in posLeft column
                            // 4 leads to a TW_Abzweig T at height 0, which feeds interfaces at
                            // posRightMax and posLeftMax, both at height 0.
                            if (posT == PosY.posBottom)
                            {
                                Rohr17 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, posT, posHeightTWK, true, "roAng1", this);
                                m_rc.connect(Rohr9,
                                        Rohr17,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                                Rohr15 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, posT, 0, false, "roT3", this);
                                m_rc.connect(Rohr17,
                                        Rohr15,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                                Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, 0, false, false, "roInterR", this);
                                m_rc.connect(Rohr15,
                                        Rohr6,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                                Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, 0, false, false, "roInterL", this);
                                m_rc.connect(Rohr15,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            }
                            else
                            {

                                // At the top, Rohr9 connects straight to one posLeftMax interface
                                // on its own row, carrying 1 in the argument after Medium.TWK.
                                Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK, false, false, "roInterL_TP", this);
                                m_rc.connect(Rohr9,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            }
                        }
                        else //LRL
                        {
                            // LRL sub-branch. Rohr9 is an armature end fed from Rohr2. Root Rohr4
                            // in posLeft column 1, with argument 1, starts its own chain: angle
                            // Rohr17 in column 4 on posHeightTWK, then angle Rohr19 on
                            // posHeightTWK - offset2, then interface Rohr8 at posRightMax. With
                            // 10, Rohr19 sits at 9 at the bottom and 11 at the top.
                            HelpString = "case Hyg.L=LRL";

                            Rohr9 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, "roArm1_LRL", this);
                            m_rc.connect(Rohr2,
                                        Rohr9,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr4 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK, true, "roPseudoRoot2_LRL", this);

                            Rohr17 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, posT, posHeightTWK, true, "roAng1_LRL", this);
                            m_rc.connect(Rohr4,
                                        Rohr17,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr19 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 1, Angle.UNTEN, PosX.posLeft, 4, true, posT, posHeightTWK - offset2, true, "roAng2_LRL", this);
                            // From Rohr17 onward the connects pass 1 in the last argument, like
                            // Rohr19 and Rohr8 themselves.
                            m_rc.connect(Rohr17,
                                        Rohr19,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        1);

                            Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK - offset2, false, false, "roInterL_LRL", this);
                            m_rc.connect(Rohr19,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        1);

                            // As in LRR, bottom placement puts the two extra pairs at height 0.
                            // This changes only the local copy of posHeightTWK_Top.
                            if (posT == PosY.posBottom)
                                posHeightTWK_Top = 0;

                            // These are the same two free-standing root/interface pairs as in LRR:
                            // posCenter to posRightMax, and posLeft column 1 to posLeftMax.
                            // Neither pair is connected to anything else here.
                            Rohr22 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK_Top, true, "roPseudoRoot3_LRL", this);

                            Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK_Top, false, false, "roInterR_LRL", this);
                            m_rc.connect(Rohr22,
                                        Rohr6,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr18 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK_Top, true, "roPseudoRoot4_LRL", this);
                            Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK_Top, false, false, "roInterL_LRL", this);
                            m_rc.connect(Rohr18,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }
                    }
                    break;

                // LRM stacks two T pairs on the same vertical line, a right-hand pair
                // (Rohr2/Rohr3) and a left-hand pair (Rohr2L/Rohr3R or Rohr25/Rohr26). At the
                // bottom, the right pair is built first and the left pair two rows higher. At the
                // top, the left pair is built two rows higher first and the right pair afterwards
                // at posHeightTWK.
                case Hyg.LRM:
                    HelpString = "Hyg.LRM";

                    // These locals are assigned only in the bottom branch. The top branch declares
                    // its own Rohr25 to Rohr33 inline.
                    Q_RasterObj_Base Rohr2L;
                    Q_RasterObj_Base Rohr3R;
                    Q_RasterObj_Base Rohr4L;
                    Q_RasterObj_Base Rohr9L;
                    Q_RasterObj_Base Rohr10L;
                    Q_RasterObj_Base Rohr11L;
                    Q_RasterObj_Base Rohr13L;
                    Q_RasterObj_Base Rohr14L;

                    // At the bottom, offset2 = 1. With posHeightTWK = 10, the right pair occupies
                    // rows 10 and 11 and the left pair rows 12 and 13. This matches the ho of 16
                    // computed above, which puts Rohr1 at 15.
                    if (posT == PosY.posBottom)
                    {
                        offset2 = 1;
                        offset3 = 1;
                        offset4 = 0;

                        // Right pair: T pieces with Angle.OBEN in posRight column 1, an m_VAVTW
                        // armature in column 2 fed from Rohr2, and an m_VAVTW end in column 2 fed
                        // from Rohr3.
                        Rohr2 = m_rc.setRaster_T(tsubtype, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1_R", this);
                        m_rc.connect(Rohr0,
                                    Rohr2,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr3 = m_rc.setRaster_T(t2subtype, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK + offset2, true, "roT2_R", this);
                        m_rc.connect(Rohr2,
                                    Rohr3,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, "roArm1_R", this);
                        m_rc.connect(Rohr2,
                                    Rohr9,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr14 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK + offset2, true, "roArmOben1_R", this);
                        m_rc.connect(Rohr3,
                                     Rohr14,
                                     ImageSubType.TW_Rohr,
                                     Medium.TWK,
                                     0);
                        // The right-hand only-connection chain has the same shape as in case R:
                        // Rohr2, Rohr9, a TW_Abzweig end in column 3, a TW_Anschlussteil in column
                        // 4, with Rohr14 from the upper row also joined into Rohr13.
                        if (m_propDataTW.m_bOnlyConnection)
                        {
                            Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, "roArm1_R", this);
                            m_rc.connect(Rohr2,
                                        Rohr9,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr10 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 3, true, posT, posHeightTWK, true, "roT4_R", this);
                            m_rc.connect(Rohr9,
                                        Rohr10,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr13 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 4, true, posT, posHeightTWK, false, "roInterX_R", this);
                            m_rc.connect(Rohr10,
                                        Rohr13,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr11 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 3, true, posT, posHeightTWK + offset2, false, "roArm2_R", this);
                            m_rc.connect(Rohr14,
                                        Rohr13,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                        }
                        else
                        {
                            // Without m_bOnlyConnection, the upper right row ends in root Rohr5 in
                            // column 3 and a posRightMax interface, both with argument 1. The
                            // lower row runs Rohr9, then an angle in column 4, then a TW_Abzweig T
                            // at PosY.posBottom height 0, then a posRightMax interface at height
                            // 0.
                            Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 3, true, posT, posHeightTWK + offset2, true, "roPseudoRoot1_R", this);

                            Rohr8 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 4, true, posT, posHeightTWK, true, "roAng1_R", this);
                            m_rc.connect(Rohr9,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr15 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 4, true, PosY.posBottom, 0, false, "roT3_R", this);
                            m_rc.connect(Rohr8,
                                        Rohr15,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 0, false, false, "roInterR_R", this);
                            m_rc.connect(Rohr15,
                                        Rohr6,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK + offset2, false, false, "roInterR_Oben_R", this);
                            m_rc.connect(Rohr5,
                                        Rohr7,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        1);
                        }

                        // This shifts the base row for the left pair. Example: 10 becomes 12, so
                        // Rohr2L is at 12 and Rohr3R at 13, directly above Rohr3 at 11. The
                        // parameter is a local copy, so no restore is needed before the break.
                        posHeightTWK += 2;

                        // The vertical chain continues from the right pair's Rohr3 into the left
                        // pair. It ends at Rohr1, giving Rohr0, Rohr2, Rohr3, Rohr2L, Rohr3R,
                        // Rohr1.
                        Rohr2L = m_rc.setRaster_T(tsubtype, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1_L", this);
                        m_rc.connect(Rohr3,
                                    Rohr2L,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr3R = m_rc.setRaster_T(t2subtype, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK + offset2, true, "roT2_L", this);
                        m_rc.connect(Rohr2L,
                                    Rohr3R,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        m_rc.connect(Rohr3R,
                                    Rohr1,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        // The left pair's armature and armature end sit at posCenter 0, like case
                        // L, on rows 12 and 13 in the example.
                        Rohr9L = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, "roArm1_L", this);
                        m_rc.connect(Rohr2L,
                                    Rohr9L,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr14L = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK + offset2, true, "roArmOben1_L", this);
                        m_rc.connect(Rohr3R,
                                    Rohr14L,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                        // The left-hand only-connection chain mirrors case L: Rohr9L, a TW_Abzweig
                        // end in posLeft column 3, a TW_Anschlussteil in column 4, with Rohr14L
                        // joined into Rohr13L. Rohr10L also branches to an angle in column 3 on
                        // row 13, which ends in a TW_Rohr end in column 1.
                        if (m_propDataTW.m_bOnlyConnection)
                        {
                            Rohr10L = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeightTWK, true, "roT4_L", this);
                            m_rc.connect(Rohr9L,
                                        Rohr10L,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr13L = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 4, true, posT, posHeightTWK, false, "roInterX_L", this);
                            m_rc.connect(Rohr10L,
                                        Rohr13L,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr4L = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeightTWK + offset2, false, "roAng1_L", this);
                            m_rc.connect(Rohr14L,
                                        Rohr13L,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            m_rc.connect(Rohr10L,
                                        Rohr4L,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            Rohr11L = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 1, true, posT, posHeightTWK + offset2, false, "roArm2_L", this);
                            m_rc.connect(Rohr4L,
                                        Rohr11L,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }
                        else
                        {
                            // Without m_bOnlyConnection, Rohr5 is reassigned to a left root in
                            // posLeft column 1 on row 13, linked with argument 1 to a posLeftMax
                            // interface. Rohr9L leads via an angle in column 4 to a new TW_Abzweig
                            // T at PosY.posBottom height 0, and from there to a posLeftMax
                            // interface at height 0.
                            Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK + offset2, true, "roArmOben2_L", this);

                            Rohr4L = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, posT, posHeightTWK, true, "roAng1_L", this);
                            m_rc.connect(Rohr9L,
                                        Rohr4L,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr15 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, PosY.posBottom, 0, false, "roT3_L", this);
                            m_rc.connect(Rohr4L,
                                        Rohr15,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK + offset2, false, false, "roInterR_Oben_L", this);
                            m_rc.connect(Rohr5,
                                        Rohr7,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        1);

                            Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 0, false, false, "roInterL_L", this);
                            m_rc.connect(Rohr15,
                                        Rohr8,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }

                    }
                    else // PosTop
                    {
                        // At the top, the offsets are fixed: offset2 = -1, so each second T row
                        // lies one below its first.
                        offset3 = 0;
                        offset4 = 1;
                        offset2 = -1;

                        // Example with posHeightTWK = 10. The base becomes 12, so Rohr25 (argument
                        // 1) is at 12 and Rohr26 at 11. The m_VAVTW end Rohr27 is at 11, and the
                        // armature Rohr28 (argument 1) is at 12 with a connect also passing 1.
                        posHeightTWK += 2;

                        Q_RasterObj_Base Rohr25 = m_rc.setRaster_T(tsubtype, Medium.TWK, 1, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1_L", this);
                        m_rc.connect(Rohr0,
                                    Rohr25,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                        Q_RasterObj_Base Rohr26 = m_rc.setRaster_T(t2subtype, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK + offset2, true, "roT2_L", this);
                        m_rc.connect(Rohr25,
                                    Rohr26,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                        Q_RasterObj_Base Rohr27 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK + offset2, true, "roArmOben1_L", this);
                        m_rc.connect(Rohr26,
                                         Rohr27,
                                         ImageSubType.TW_Rohr,
                                         Medium.TWK,
                                         0);
                        Q_RasterObj_Base Rohr28 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 1, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, "roArm1_L", this);
                        m_rc.connect(Rohr25,
                                    Rohr28,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    1);
                        // Only-connection on the upper left: Rohr28, a TW_Abzweig end in posLeft
                        // column 3, a TW_Anschlussteil in column 4, with Rohr27 also joined into
                        // Rohr30. Rohr29 branches to an angle in column 3 on row 11, which ends in
                        // a TW_Rohr end in column 1.
                        if (m_propDataTW.m_bOnlyConnection)
                        {
                            Q_RasterObj_Base Rohr29 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeightTWK, true, "roT4_L", this);
                            m_rc.connect(Rohr28,
                                        Rohr29,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Q_RasterObj_Base Rohr30 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 4, true, posT, posHeightTWK, false, "roInterX_L", this);
                            m_rc.connect(Rohr29,
                                        Rohr30,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Q_RasterObj_Base Rohr31 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeightTWK + offset2, false, "roAng1_L", this);
                            m_rc.connect(Rohr27,
                                        Rohr30,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            m_rc.connect(Rohr29,
                                        Rohr31,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                            Q_RasterObj_Base Rohr32 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 1, true, posT, posHeightTWK + offset2, false, "roArm2_L", this);
                            m_rc.connect(Rohr31,
                                        Rohr32,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }
                        else
                        {
                            // Otherwise, Rohr28 ends at a posLeftMax interface on row 12 with
                            // argument 1. A separate root Rohr16 in posLeft column 1 on row 11
                            // leads to angle Rohr23 in column 4 on row 11, then to angle Rohr24 on
                            // row 12 - 2 - 1 = 9, then to a posLeftMax interface on row 9.
                            Q_RasterObj_Base Rohr33 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK, false, false, "roInterL_L", this);
                            m_rc.connect(Rohr28,
                                        Rohr33,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr16 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK + offset2, true, "roArmOben2_L", this);

                            Q_RasterObj_Base Rohr23 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posLeft, 4, true, posT, posHeightTWK + offset2, true, "roAng1_L", this);
                            m_rc.connect(Rohr16,
                                        Rohr23,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Q_RasterObj_Base Rohr24 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posLeft, 4, true, posT, posHeightTWK - 2 + offset2, true, "roAng2_L", this);
                            m_rc.connect(Rohr23,
                                        Rohr24,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr20 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK - 2 + offset2, false, false, "roInterR_Oben_L", this);
                            m_rc.connect(Rohr24,
                                        Rohr20,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }

                        // This restores the base row for the right pair. Example: 12 becomes 10
                        // again, so Rohr2 is at 10 and Rohr3 at 9. The chain runs Rohr0, Rohr25
                        // (12), Rohr26 (11), Rohr2 (10), Rohr3 (9), Rohr1.
                        posHeightTWK -= 2;


                        Rohr2 = m_rc.setRaster_T(tsubtype, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1_R", this);
                        m_rc.connect(Rohr26,
                                    Rohr2,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr3 = m_rc.setRaster_T(t2subtype, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK + offset2, true, "roT2_R", this);
                        m_rc.connect(Rohr2,
                                    Rohr3,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        m_rc.connect(Rohr3,
                                    Rohr1,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        // In the top layout, the right-hand armature gets argument 1, while the
                        // bottom layout gives it 0.
                        Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, "roArm1_R", this);
                        m_rc.connect(Rohr2,
                                    Rohr9,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr14 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK + offset2, true, "roArmOben1_R", this);
                        m_rc.connect(Rohr3,
                                    Rohr14,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                        // This only-connection chain has the same shape as the bottom right-hand
                        // one: Rohr2, Rohr9 in column 2, a TW_Abzweig end in column 3, a
                        // TW_Anschlussteil in column 4, with Rohr14 joined into Rohr13.
                        if (m_propDataTW.m_bOnlyConnection)
                        {
                            Rohr9 = m_rc.setRaster_Armature(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, "roArm1_R", this);
                            m_rc.connect(Rohr2,
                                        Rohr9,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr10 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 3, true, posT, posHeightTWK, true, "roT4_R", this);
                            m_rc.connect(Rohr9,
                                        Rohr10,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr13 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 4, true, posT, posHeightTWK, false, "roInterX_R", this);
                            m_rc.connect(Rohr10,
                                        Rohr13,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr11 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 3, true, posT, posHeightTWK + offset2, false, "roArm2_R", this);
                            m_rc.connect(Rohr14,
                                        Rohr13,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }
                        else
                        {
                            // Otherwise, root Rohr5 in posRight column 3 on row 9 is linked with
                            // argument 0 to a posRightMax interface on the same row. Rohr9 ends at
                            // a posRightMax interface on row 10 with argument 1.
                            Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 3, true, posT, posHeightTWK + offset2, true, "roPseudoRoot1_R", this);

                            Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK, false, false, "roInterR_R", this);
                            m_rc.connect(Rohr9,
                                        Rohr6,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);

                            Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK + offset2, false, false, "roInterR_Oben_R", this);
                            m_rc.connect(Rohr5,
                                        Rohr7,
                                        ImageSubType.TW_Rohr,
                                        Medium.TWK,
                                        0);
                        }

                    }

                    break;

                // This case is reached for Hyg.R_S and for Hyg.LRR_S when m_bOnlyConnection is
                // set. A single TW_Abzweig T with Angle.OBEN in posRight column 1 sits on
                // posHeightTWK and is linked Rohr0, Rohr2, Rohr1. The armature group itself is
                // built by BuildRightArmatureGroupTWK_HYG_SPUEL.
                case Hyg.R_S: // bei LRR_S
                    HelpString = "Hyg.R_S:";

                    Rohr2 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK, true, this);
                    m_rc.connect(Rohr0,
                                Rohr2,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    m_rc.connect(Rohr2,
                                Rohr1,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);
                    // With m_bLastTW, a TW_Rohr armature in posRight column 2 is inserted between
                    // the T and the helper. Otherwise the helper starts directly at the T, because
                    // Rohr9 is set to the same object as Rohr2.
                    if (m_bLastTW)
                    {
                        Rohr9 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, this);
                        m_rc.connect(Rohr2,
                                     Rohr9,
                                     ImageSubType.TW_Rohr,
                                     Medium.TWK,
                                     0);
                    }
                    else
                        Rohr9 = Rohr2;

                    // The helper receives the start object plus posT and posHeightTWK and builds
                    // the rest of the right side from there.
                    BuildRightArmatureGroupTWK_HYG_SPUEL(Rohr9, posT, posHeightTWK);

                    break;

                // This case is reached for Hyg.L_S and for Hyg.LRL_S when m_bOnlyConnection is
                // set. It mirrors R_S: the T uses Angle.UNTEN, the optional armature sits at
                // posCenter 0, and BuildLeftArmatureGroupTWK_HYG_SPUEL builds the rest.
                case Hyg.L_S: // nur bei LRL
                    HelpString = "HYG_L_S";

                    Rohr2 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK, true, this);
                    m_rc.connect(Rohr0,
                                Rohr2,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);
                    m_rc.connect(Rohr2,
                                Rohr1,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // With m_bLastTW, a TW_Rohr armature at posCenter is inserted. Otherwise Rohr9
                    // is the T itself, and the helper starts from it.
                    if (m_bLastTW) //Strand
                    {
                        Rohr9 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, this);
                        m_rc.connect(Rohr2,
                                    Rohr9,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                    }
                    else
                        Rohr9 = Rohr2;

                    BuildLeftArmatureGroupTWK_HYG_SPUEL(Rohr9, posT, posHeightTWK);

                    break;

                // LRM_S uses one TW_Kreuz cross on posHeightTWK instead of a T, linked Rohr0,
                // Rohr81, Rohr1. Both helpers then start from that same cross, left first and then
                // right. This case has no m_bLastTW armature.
                case Hyg.LRM_S:
                    HelpString = "HYG_LRM_S";

                    Q_RasterObj_Base Rohr81 = m_rc.setRaster_Cross(ImageSubType.TW_Kreuz, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK, true, this);
                    m_rc.connect(Rohr0,
                                Rohr81,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    m_rc.connect(Rohr81,
                                Rohr1,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    BuildLeftArmatureGroupTWK_HYG_SPUEL(Rohr81, posT, posHeightTWK);
                    BuildRightArmatureGroupTWK_HYG_SPUEL(Rohr81, posT, posHeightTWK);

                    break;

                // This case is reached only when m_bOnlyConnection is false, since the first
                // switch turns LRL_S into L_S otherwise. A TW_Abzweig T with Angle.UNTEN on
                // posHeightTWK is linked Rohr0, Rohr2, Rohr1.
                case Hyg.LRL_S:
                    HelpString = "Hyg.LRL_S:";

                    Rohr2 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, posT, posHeightTWK, true, "roT1", this);
                    m_rc.connect(Rohr0,
                                Rohr2,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);
                    m_rc.connect(Rohr2,
                                Rohr1,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // With m_bLastTW, a TW_Rohr armature at posCenter is inserted. Otherwise Rohr9
                    // is the T itself, and the left-side pieces attach there.
                    if (m_bLastTW) //Strang
                    {
                        Rohr9 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK, true, "roDivide", this);
                        m_rc.connect(Rohr2,
                                    Rohr9,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                    }
                    else
                        Rohr9 = Rohr2; // an den untersten Rohr

                    // The left side on posHeightTWK runs Rohr9, then an m_VAVTW end in posLeft
                    // column 1, then a TW_Rohr end in posLeft column 2.
                    Rohr17 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK, true, "roArm3", this);
                    m_rc.connect(Rohr9,
                                Rohr17,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    Rohr14 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 2, true, posT, posHeightTWK, true, "roArmOben1", this);
                    m_rc.connect(Rohr17,
                                Rohr14,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // A separate root in posLeft column 3 is linked to a posLeftMax interface on
                    // posHeightTWK. All three calls pass 1 in the argument after Medium.TWK.
                    Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeft, 3, true, posT, posHeightTWK, true, "roPseudoRoot1", this);
                    Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK, false, false, "roInterR_Oben", this);
                    m_rc.connect(Rohr5,
                                Rohr7,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                1);


                    // At the bottom, both extra root/interface pairs go to PosY.posBottom height
                    // 0. At the top, they use posT and posHeightTWK_Top. In this case the
                    // interface Rohr6 is at posLeftMax and Rohr8 at posRightMax; LRR_S places them
                    // the other way round.
                    if (posT == PosY.posBottom)
                    {
                        Rohr22 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posBottom, 0, true, "roPseudoRoot3", this);

                        Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 0, false, false, "roInterR", this);
                        m_rc.connect(Rohr22,
                                    Rohr6,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr18 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 1, true, PosY.posBottom, 0, true, "roPseudoRoot4", this);

                        Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 0, false, false, "roInterL", this);
                        m_rc.connect(Rohr18,
                                    Rohr8,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                    }
                    else
                    {
                        Rohr22 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK_Top, true, "roPseudoRoot3", this);

                        Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK_Top, false, false, "roInterR", this);
                        m_rc.connect(Rohr22,
                                    Rohr6,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr18 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 1, true, posT, posHeightTWK_Top, true, "roPseudoRoot4", this);

                        Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK_Top, false, false, "roInterL", this);
                        m_rc.connect(Rohr18,
                                    Rohr8,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                    }


                    break;

                // This case is reached only when m_bOnlyConnection is false. A TW_Abzweig T with
                // Angle.OBEN in posRight column 1 on posHeightTWK is linked Rohr0, Rohr2, Rohr1.
                case Hyg.LRR_S:
                    HelpString = "Hyg.LRR_S";

                    Rohr2 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, posT, posHeightTWK, true, this);

                    m_rc.connect(Rohr0,
                                Rohr2,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);
                    m_rc.connect(Rohr2,
                                Rohr1,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    // With m_bLastTW, a TW_Rohr armature in posRight column 2 is inserted.
                    // Otherwise the armature end below attaches straight to the T.
                    if (m_bLastTW) //Strang
                    {
                        Rohr9 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 2, true, posT, posHeightTWK, true, this);
                        m_rc.connect(Rohr2,
                                     Rohr9,
                                     ImageSubType.TW_Rohr,
                                     Medium.TWK,
                                     0);
                    }
                    else
                        Rohr9 = Rohr2; // an den untersten Rohr

                    // The right side on posHeightTWK has an m_VAVTW end in posRight column 3 fed
                    // from Rohr9. A separate root in column 4 is linked with argument 1 to a
                    // posRightMax interface.
                    Rohr14 = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_VAVTW, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 3, true, posT, posHeightTWK, true, this);

                    m_rc.connect(Rohr9,
                                Rohr14,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                0);

                    Rohr5 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 4, true, posT, posHeightTWK, true, this);
                    Rohr7 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK, false, false, this);

                    m_rc.connect(Rohr5,
                                Rohr7,
                                ImageSubType.TW_Rohr,
                                Medium.TWK,
                                1);

                    // These are the same two free-standing pairs as in LRL_S, at height 0 for the
                    // bottom or at posHeightTWK_Top for the top. Here the posCenter root feeds a
                    // posRightMax interface and the posLeft root feeds a posLeftMax interface.
                    if (posT == PosY.posBottom)
                    {
                        Rohr22 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posBottom, 0, true, this);

                        Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, 0, false, false, this);

                        m_rc.connect(Rohr22,
                                    Rohr6,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr18 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 1, true, PosY.posBottom, 0, true, this);

                        Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 0, false, false, this);
                        m_rc.connect(Rohr18,
                                    Rohr8,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                    }
                    else
                    {
                        Rohr22 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeightTWK_Top, true, this);

                        Rohr6 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeightTWK_Top, false, false, this);

                        m_rc.connect(Rohr22,
                                    Rohr6,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);

                        Rohr18 = m_rc.setRaster_Root(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeightTWK_Top, true, this);

                        Rohr8 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeightTWK_Top, false, false, this);
                        m_rc.connect(Rohr18,
                                    Rohr8,
                                    ImageSubType.TW_Rohr,
                                    Medium.TWK,
                                    0);
                    }
                    break;
                // NOW_SPUEL builds nothing beyond Rohr0 and Rohr1, plus the end loop if the first
                // if block ran. Rohr0 stays unconnected in this case.
                case Hyg.NOW_SPUEL:
                    break;
            }
        }

    }
}
