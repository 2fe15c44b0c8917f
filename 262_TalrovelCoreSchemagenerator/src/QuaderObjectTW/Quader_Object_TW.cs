/*
 * Builds the raster layout of one Quader_Object_TW, placing TWK, TWW and TWZ pipe pieces, tees,
 * elbows, armatures and consumers into a Q_RasterContainer held in m_rc. SetPropData has to run
 * first: it stores the DlgWizard_PropTW_Data that Assemble reads on every path past TestAssemble,
 * plus the row and angle presets used under allocBottom. Assemble then calls one of AS0, AS1, AS2
 * or AS3, chosen from the hygiene flags, the property data, LastMediumFlag and
 * m_CircObjectConnection. Each builder sets minimum widths and, unless only widths are wanted,
 * rebuilds m_rc and wires it, handing riser branches, pass-above lines and looped consumers to the
 * private helpers.
 */
using Talrovel.Core.BauteilLibrary;
using System;
using static Talrovel.Core.Schemagenerator.MyGlobals;
using static Talrovel.Core.Schemagenerator.SymbolData;

namespace Talrovel.Core.Schemagenerator.QuaderObjectTW
{
    /// <summary>
    /// A Quader_Object that owns the TW-specific layout state. The fields below are filled by
    /// SetPropData and by the builders; the drawing itself goes into the inherited m_rc, which each
    /// builder replaces with a fresh container whenever it gets past the width-only check.
    /// </summary>
    public class Quader_Object_TW : Quader_Object
    {
        #region private Members

        /// <summary>
        /// m_Angle1, m_Angle2 and m_Angle3 are the orientations of the three TWW elbows AS3 places
        /// for a Right-located object, but only when allocation is allocBottom; the top allocation
        /// uses fixed angles instead. SetPropData presets them to RECHTS, LINKS and UNTEN.
        /// </summary>
        private Angle m_Angle1;
        /// <summary>
        /// The L variants feed the Left-located branch of AS3 under allocBottom. SetPropData gives
        /// them the same presets as their non-L partners, so the two branches differ only in the
        /// order in which the pieces are wired, not in orientation.
        /// </summary>
        private Angle m_Angle1L; //Zirkulation Winkel links
        private Angle m_Angle2;
        private Angle m_Angle2L; //Zirkulation Winkel links
        private Angle m_Angle3;
        private Angle m_Angle3L; //Zirkulation Winkel links
        /// <summary>
        /// Orientation of every branch tee on the TWK and TWW rows in AS1, AS2 and AS3 when
        /// allocation is allocBottom; with any other allocation those builders use RECHTS instead.
        /// </summary>
        private Angle m_AngleT;
        /// <summary>
        /// Read only by AS2, as the orientation of the TWZ elbow in the NORMAL circulation branch
        /// under allocBottom; the other allocations use UNTEN.
        /// </summary>
        private Angle m_AngleZirk;
        /// <summary>
        /// Shared by every consumer a builder places. Each builder first derives it from the TWK
        /// connection's flgFromAbove flag; AS0 then overwrites it again from the TWW connection, so
        /// after AS0 it holds the TWW consumer's orientation.
        /// </summary>
        private Angle m_ConsumerAngle;
        /// <summary>
        /// Row numbers 0, 1 and 2 for the TWK, TWW and TWZ lines under allocBottom. In AS1 to AS3
        /// they replace the rows CalcOutLetPosition returns, and BuildTWDurchschleif and
        /// BuildTWWDurchschleif read the TWK row directly.
        /// </summary>
        private Int32 m_posHeightTWK; //KaltH2OHoehe;
        private Int32 m_posHeightTWW; //WarmH2OHoehe;
        private Int32 m_posHeightTWZ; //ZirkulHoehe;
        /// <summary>
        /// Vertical reference for the interface rows under allocBottom, preset to posBottom; the
        /// Durchschleif helpers also read it directly for their first elbow.
        /// </summary>
        private PosY m_posT;
        /// <summary>
        /// Null until SetPropData runs. Assemble dereferences it on every path after TestAssemble
        /// succeeds, as do all the builders and helpers, so SetPropData must come first.
        /// </summary>
        public DlgWizard_PropTW_Data m_propDataTW;
        /// <summary>
        /// Offset added to nConnectHeight for the armature, tee and elbow rows under allocBottom;
        /// preset to -1. The other allocations use +1 in AS2, AS3 and the allocation-0 branches of
        /// BuildTWDurchschleif. Example: nConnectHeight 3 gives row 2 under allocBottom and row 4
        /// otherwise.
        /// </summary>
        private Int32 m_ZirkStep;
        #endregion

        /// <summary>
        /// Passes all arguments to the Quader_Object base constructor unchanged; the TW property
        /// data is supplied separately through SetPropData.
        /// </summary>
        public Quader_Object_TW
                                (
                                Quader_Base prevQuader,
                                bool bLast,
                                ImageType iconType,
                                ObjectLocation location,
                                Int32 lastMediumFlag
                                )
                                : base(prevQuader, bLast, iconType, location, lastMediumFlag)
        {
            // While this stays NONE, Assemble never reaches AS2 and the LOOP blocks in AS1 and AS3
            // are skipped.
            m_CircObjectConnection = CircObjectConnection.NONE;
        }
        /// <summary>
        /// Stores the TW property data and resets the allocBottom presets to their defaults.
        /// Calling it again discards any earlier row or angle values.
        /// </summary>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // A plain cast, so any other DlgWizard_Prop_Data_Base subtype throws
            // InvalidCastException here and nothing else below is set.
            this.m_propDataTW = (DlgWizard_PropTW_Data)data;
            m_posT = PosY.posBottom;
            // Bottom rows in ascending order: TWK at 0, TWW at 1, TWZ at 2, all measured from
            // m_posT.
            m_posHeightTWK = 0;
            m_posHeightTWW = 1;
            m_posHeightTWZ = 2;
            m_AngleT = Angle.LINKS;
            m_AngleZirk = Angle.LINKS;
            m_Angle3 = Angle.UNTEN;
            m_Angle2 = Angle.LINKS;
            m_Angle1 = Angle.RECHTS;
            m_Angle3L = Angle.UNTEN;
            m_Angle2L = Angle.LINKS;
            m_Angle1L = Angle.RECHTS;
            // With -1 the armatures and tees of the looped consumer sit one row below
            // nConnectHeight when allocation is allocBottom.
            m_ZirkStep = -1;
        }

        /// <summary>
        /// Returns false only when TestAssemble fails; otherwise it calls exactly one builder and
        /// returns true. The tests run in a fixed order, and the first match wins. Example: circ
        /// type StrandConnected, LastMediumFlag without TWW and m_bTWW_Loop set gives AS3; the same
        /// case with TWW in LastMediumFlag gives AS1.
        /// </summary>
        public override bool Assemble()
        {
            if (!TestAssemble()) return false;

            // Default consumer orientation; every builder recomputes m_ConsumerAngle before
            // placing a consumer, so this only matters if that recomputation is removed.
            m_ConsumerAngle = Angle.UNTEN;

            // Any hygiene flag on TWK or TWW combined with allocation 0 forces the consumer-only
            // layout of AS0, ahead of every circulation test.
            if (this.m_hygFlagTW != 0 ||
                this.m_hygFlagTWW != 0)
            {
                if (this.m_propDataTW.m_Allocation == 0)
                {
                    AS0();
                    return true;
                }
            }
            // An object marked as connection-only also gets AS0, regardless of circulation type or
            // loop flags.
            if (this.m_propDataTW.m_bOnlyConnection)
            {
                AS0();
                return true;
            }

            // StrandConnected, the value 0, UseCircTWW and UseCircTWW_IL never reach AS2; these
            // types pick only between AS1 and AS3.
            if (this.m_propDataTW.m_bCircType == CircType.StrandConnected ||
                this.m_propDataTW.m_bCircType == 0 ||
                this.m_propDataTW.m_bCircType == CircType.UseCircTWW ||
                this.m_propDataTW.m_bCircType == CircType.UseCircTWW_IL)
            {
                // When the incoming medium already carries TWW, AS1 is used even if m_bTWW_Loop is
                // set, because the TWW line there is branched from the riser instead of looped.
                if (hasMedium(this.LastMediumFlag, Medium.TWW))
                {
                    AS1();
                    return true;
                }
                else
                {
                    // Only without incoming TWW does the loop flag pick AS3, which threads the TWW
                    // line through the consumer.
                    if (this.m_propDataTW.m_bTWW_Loop)
                    {
                        AS3();
                    }
                    else
                    {
                        AS1();
                    }
                    return true;
                }
            }

            // Reached only for the remaining circulation types. AS2, with its circulation
            // armatures, needs both incoming TWW and a NORMAL or LOOP circulation connection.
            if (hasMedium(this.LastMediumFlag, Medium.TWW))
            {
                if (this.m_CircObjectConnection == CircObjectConnection.NORMAL ||
                    this.m_CircObjectConnection == CircObjectConnection.LOOP)
                {
                    AS2();
                    return true;
                }
            }
            // Same choice as for the first group of types: incoming TWW or no loop flag gives AS1,
            // a loop flag without incoming TWW gives AS3.
            if (this.m_propDataTW.m_bTWW_Loop)
            {
                if (hasMedium(this.LastMediumFlag, Medium.TWW))
                {
                    AS1();
                    return true;
                }
                else
                {
                    AS3();
                }
            }
            else
            {
                AS1();
            }
            return true;
        }

        /// <summary>
        /// Takes the taller of the two connection heights, using whichever exists if only one does
        /// and 0 if both are null, then enforces a floor when a loop flag is set or the type is
        /// FlatConnected. Example: heights 1 and 2 give 2; with m_bTW_Loop set and a
        /// non-FlatConnected type the floor raises it to 3; with FlatConnected it becomes 4; a
        /// height of 5 is left as is in every case.
        /// </summary>
        private Int32 calculateConnectionHeight(SymbolConnection scTW, SymbolConnection scTWW)
        {
            Int32 nHeight;
            if (scTW != null && scTWW != null)
            {
                nHeight = Math.Max(scTW.m_Height, scTWW.m_Height);
            }
            else
            {
                if (scTW == null && scTWW != null)
                {
                    nHeight = scTWW.m_Height;
                }
                else if (scTWW == null && scTW != null)
                {
                    nHeight = scTW.m_Height;
                }
                else
                {
                    // Neither connection exists; without a loop flag or FlatConnected the result
                    // stays 0.
                    nHeight = 0;
                }
            }
            //mit Stränge verbunden oder Strangzirkulation
            if (m_propDataTW.m_bTW_Loop || m_propDataTW.m_bTWW_Loop || m_propDataTW.m_bCircType == CircType.FlatConnected)
            {
                //Zirkulationsverbindung hoch ziehen
                if (m_propDataTW.m_bCircType == CircType.FlatConnected && this.m_propDataTW.m_bCircType != 0)
                {
                    // This inner test needs the type to be FlatConnected and nonzero; only then is
                    // the floor 4.
                    if (nHeight < 4)
                    {
                        nHeight = 4;//PH_4
                    }
                }
                else
                {
                    // Loop flags with any other type, or the case the inner test rejects, get a
                    // floor of 3.
                    if (nHeight < 3)
                    {
                        nHeight = 3;//PH_6 - PH_3 = 3 Regellage (TWW) Strang verbunden
                    }
                }
            }
            // Reads only the arguments and m_propDataTW, so builders can call it before the
            // width-only return without side effects.
            return nHeight;
        }

        #region Assemble-Helper

        /// <summary>
        /// Consumer-only layout: after the floor line it places the TWK and TWW consumers at their
        /// symbol positions and own heights, with no interfaces, tees or pipes between them.
        /// </summary>
        private void AS0()
        {
            this.HelpString = "AS0()";
            // Symbol data is indexed by the icon type; connection 0 is treated as the TWK
            // connection and connection 1 as the TWW connection throughout this class, and either
            // may be null.
            SymbolData sd = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolConnection scTW = sd.GetSymbolConnection(0);
            SymbolConnection scTWW = sd.GetSymbolConnection(1);

            //Pfeilung
            if (scTW != null)
            {
                // OBEN needs both the flgFromAbove flag on the TWK connection and allocation 0; a
                // missing TWK connection or any other allocation gives UNTEN.
                if (hasFlag(Flag.flgFromAbove, scTW.m_ConFlag) && this.m_propDataTW.m_Allocation == 0)
                {
                    this.m_ConsumerAngle = Angle.OBEN;
                }
                else
                {
                    this.m_ConsumerAngle = Angle.UNTEN;
                }
            }
            else
            {
                this.m_ConsumerAngle = Angle.UNTEN;
            }
            // The width setup runs before the early return so that a width-only pass still reports
            // the minimum widths from the symbol's left and right space.
            setQuderMinWidths(sd.m_nSpaceLeft, sd.m_nSpaceRight, 2);
            // In a width-only pass m_rc is not recreated, so it keeps whatever container it held
            // before.
            if (this.m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // A new container per assemble, so pieces from an earlier run are not carried over.
            m_rc = new Q_RasterContainer(this.m_nQuaderHeight, this.m_nWidthL, this.m_nWidthR);
            // The floor line is laid across the full width at the bottom before any pipe pieces.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            if (scTW != null)
            {
                // Both consumers here use the symbol connection's own height rather than
                // calculateConnectionHeight, and both carry m_sectionData1.
                m_rc.setRaster_Consumer
                (
                    m_iconType,
                    Medium.TWK,
                    0,
                    m_ConsumerAngle,
                    scTW.m_PosX,
                    scTW.m_PosXIndex,
                    true,
                    PosY.posBottom,
                    scTW.m_Height,
                    true, m_sectionData1,
                    this
                );
            }
            if (scTWW != null)
            {
                // Unlike the TWK consumer, the TWW orientation follows the flgFromAbove flag
                // alone, without the allocation check.
                if (hasFlag(Flag.flgFromAbove, scTWW.m_ConFlag))
                {
                    m_ConsumerAngle = Angle.OBEN;
                }
                else
                {
                    m_ConsumerAngle = Angle.UNTEN;
                }

                m_rc.setRaster_Consumer
                (
                    m_iconType, Medium.TWW,
                    0, m_ConsumerAngle,
                    scTWW.m_PosX,
                    scTWW.m_PosXIndex,
                    true,
                    PosY.posBottom,
                    scTWW.m_Height,
                    true, m_sectionData1,
                    this
                );
            }
        }

        /// <summary>
        /// Standard layout: a TWK section, a TWW section, an optional index-1 TWW line for LOOP
        /// circulation, then a TWZ line. Each section sets up a pair of edge interfaces on its row
        /// and either wires a tee to the consumer, hands off to a riser, loop or pass-above helper,
        /// or runs a straight pipe when the symbol lacks that connection.
        /// </summary>
        private void AS1()
        {
            this.HelpString = "AS1()";
            SymbolData sd = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolConnection scTW = sd.GetSymbolConnection(0);
            SymbolConnection scTWW = sd.GetSymbolConnection(1);
            //Pfeilung
            if (scTW != null)
            {
                if (hasFlag(Flag.flgFromAbove, scTW.m_ConFlag) && this.m_propDataTW.m_Allocation == 0)
                {
                    this.m_ConsumerAngle = Angle.OBEN;
                }
                else
                {
                    this.m_ConsumerAngle = Angle.UNTEN;
                }
            }
            else
            {
                this.m_ConsumerAngle = Angle.UNTEN;
            }
            setQuderMinWidths(sd.m_nSpaceLeft, sd.m_nSpaceRight, 2);
            // All consumers and risers in this layout share one height, taken from both
            // connections, so TWK and TWW end at the same level.
            Int32 nConnectHeight = calculateConnectionHeight(scTW, scTWW);
            if (this.m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(this.m_nQuaderHeight, this.m_nWidthL, this.m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base tee, cons, interfR, interfL, relais, conn;
            Int32 dummyNH;
            // Only posY, kaltLeft, the fourth output and warmLeft are used later: dummyNH is
            // ignored, the fourth output sets the row of the index-1 LOOP line, and warmLeft sets
            // the TWZ row under allocBottom.
            m_propDataTW.CalcOutLetPosition(out var posY, out dummyNH, out var kaltLeft, out var dump,
                                            out var warmLeft, out var kaltRight, m_hygFlagTW, m_hygFlagTWW);

            Int32 cs = 0;
            Angle PosXang = Angle.LINKS;

            // allocBottom replaces the computed rows with the presets from SetPropData, giving
            // TWK, TWW and TWZ rows 0, 1 and 2 from m_posT.
            if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                posY = this.m_posT;
                cs = this.m_posHeightTWW;
                kaltLeft = this.m_posHeightTWK;
                PosXang = this.m_AngleT;
                warmLeft = this.m_posHeightTWZ;
            }
            else
            {
                // Otherwise TWW runs one row below TWK and TWZ two rows below it. Example:
                // kaltLeft 5 gives the TWW row 4 and the TWZ row 3.
                cs = kaltLeft - 1;
                PosXang = Angle.RECHTS;
            }

            //TWK Konsole

            interfR = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, kaltLeft, false, false, "roInterL", this);
            interfL = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posY, kaltLeft, false, false, "roInterR", this);
            // interfR starts at posLeftMax and interfL at posRightMax; for a Left-located object
            // they are swapped, so the sectioned feed pipe starts at the right edge for Left
            // objects and at the left edge otherwise.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interfR;
                interfR = interfL;
                interfL = ro;
            }
            if (scTW != null)
            {
                // When the TWK line is looped through the consumer, the consumer gets no section
                // data; otherwise it carries m_sectionData1.
                if (TWDurchschleifTest())
                {
                    cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWK, 0, m_ConsumerAngle, scTW.m_PosX, scTW.m_PosXIndex,
                                                true, PosY.posBottom, nConnectHeight, true, null, "roConsumNull", this);
                }
                else
                {
                    cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWK, 0, m_ConsumerAngle, scTW.m_PosX, scTW.m_PosXIndex,
                                                true, PosY.posBottom, nConnectHeight, true, m_sectionData1, "roConsumData", this);
                }
                // Set when a hygiene riser helper has wired the TWK tee, interface and consumer,
                // so the normal wiring below must not run a second time.
                Boolean bDone = false;
                if (HygTest())
                {
                    // With TWK in the incoming medium, the hygiene case branches from the riser:
                    // the tee is fed from interfR, and BuildHygObjectAbzweig_TW joins it to
                    // interfL and the consumer.
                    if (hasMedium(this.m_lastMediumFlag, Medium.TWK))
                    {
                        // Objekt mit Abzweig in den Steigestrang
                        tee = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, PosXang, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, posY, kaltLeft, false, "roT1", this);
                        m_rc.connectWithSection(interfR, tee, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                        bDone = true;
                        HelpString = "BuildHygObjectAbzweig_TW";
                        BuildHygObjectAbzweig_TW(tee, cons, interfL, scTW, nConnectHeight);
                    }
                    else
                    {
                        // Without incoming TWK, only the index-1 TWK line is drawn above; bDone
                        // stays false, so the consumer is still wired below.
                        BuildHygPassAbove(m_rc, scTW);
                    }
                }

                if (!bDone)
                {
                    // TWK Durchschleifen
                    if (TWDurchschleifTest())
                    {
                        // The loop helper owns the whole TWK path from interfR through the
                        // consumer to interfL.
                        BuildTWDurchschleif(interfR, interfL, scTW, cons, nConnectHeight);
                    }
                    else
                    {
                        // Plain branch: sectioned feed into the tee, then the tee continues to the
                        // far interface and down to the consumer.
                        tee = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, PosXang, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, posY, kaltLeft, false, this);
                        m_rc.connectWithSection(interfR, tee, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                        m_rc.connect(tee, interfL, ImageSubType.TW_Rohr, Medium.TWK, 0);
                        m_rc.connect(tee, cons, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    }
                }
            }
            else
            {
                if (HygTest())
                {
                    // No TWK connection: the pass-above line is still drawn for hygiene cases;
                    // BuildHygPassAbove does not read its scTW argument, so null is passed on.
                    BuildHygPassAbove(m_rc, scTW); // TWK/TW ueberfuehrung
                }
                // Without a TWK connection the line simply runs straight across, keeping the feed
                // section data.
                m_rc.connectWithSection(interfR, interfL, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
            }

            // TWW Konsole
            interfR = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, cs, false, false, "roInterL", this);
            interfL = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posY, cs, false, false, "roInterR", this);
            // Same swap as for TWK so the TWW feed starts on the same edge.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interfR;
                interfR = interfL;
                interfL = ro;
            }
            if (scTWW != null)
            {
                // For circulation types other than UseCircTWW and UseCircTWW_IL, the TWW tee is
                // wired to both interfaces first and the consumer is joined last.
                if (this.m_propDataTW.m_bCircType != CircType.UseCircTWW && this.m_propDataTW.m_bCircType != CircType.UseCircTWW_IL)
                {
                    tee = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, PosXang, scTWW.m_PosX, scTWW.m_PosXIndex,
                                 true, posY, cs, false, "roT1", this);
                    m_rc.connectWithSection(interfR, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
                    m_rc.connect(tee, interfL, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    // The loop test decides only whether the consumer carries section data; the
                    // tee wiring is the same in both cases.
                    if (TWWDurchschleifTest())
                    {
                        cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                                    true, PosY.posBottom, nConnectHeight, true, null, "roConsumNull", this);
                    }
                    else
                    {
                        cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                                    true, PosY.posBottom, nConnectHeight, true, m_sectionData1, "roConsumData", this);
                    }
                    m_rc.connect(tee, cons, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    // For UseCircTWW and UseCircTWW_IL the consumer is created first and the
                    // wiring depends on whether the riser carries TWW.
                    if (TWWDurchschleifTest())
                    {
                        cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                                    true, PosY.posBottom, nConnectHeight, true, null, this);
                    }
                    else
                    {
                        cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                                    true, PosY.posBottom, nConnectHeight, true, m_sectionData1, this);
                    }
                    Boolean bDone = false;
                    // Incoming TWW: tee fed from interfR, and BuildHygObjectAbzweig_TWW joins it
                    // to interfL and the consumer, setting bDone.
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))
                    {
                        // Objekt mit Abzweig in den Steigestrang
                        tee = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, PosXang, scTWW.m_PosX, scTWW.m_PosXIndex,
                                 true, posY, cs, false, "roT1", this);
                        m_rc.connectWithSection(interfR, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2); // Anbindung des Steigestrangs

                        bDone = true;
                        HelpString = "BuildHygObjectAbzweig_TWW";
                        BuildHygObjectAbzweig_TWW(tee, cons, interfL, scTWW, nConnectHeight);
                    }
                    else
                    {
                        HelpString = "BuildHygPassAboveTWW";
                        // Otherwise only the index-1 TWW line is drawn above, and the consumer is
                        // still wired below.
                        BuildHygPassAboveTWW(m_rc, scTWW);
                    }

                    // Reached only when the riser does not carry TWW. Only the second TWW line
                    // has been passed across in the pass-above branch.
                    if (!bDone)
                    {
                        // Konsole mit konstantem Durchfluss
                        if (this.TWWDurchschleifTest())
                        {
                            HelpString = "BuildTWWDurchschleif";
                            BuildTWWDurchschleif(interfR, interfL, scTW, cons, nConnectHeight);
                        }
                        else
                        {
                            // Plain branch for the TWW consumer, mirroring the TWK plain branch.
                            HelpString = "Normal";
                            tee = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, PosXang, scTWW.m_PosX, scTWW.m_PosXIndex,
                                 true, posY, cs, false, this);
                            m_rc.connectWithSection(interfR, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
                            m_rc.connect(tee, interfL, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                            m_rc.connect(tee, cons, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                        }
                    }
                }
            }
            else
            {
                // Without a TWW connection the TWW line runs straight across with the feed section
                // data.
                m_rc.connectWithSection(interfR, interfL, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
            }

            // TWW Zirkulation
            if (this.m_CircObjectConnection == CircObjectConnection.LOOP)
            {
                // LOOP circulation adds a second TWW line on layer index 1, at the row of the
                // fourth CalcOutLetPosition output, straight from edge to edge with no section
                // data.
                conn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, dump, false, false, this);
                relais = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS, PosX.posRightMax, 0, true, posY, dump, false, false, this);
                if (m_location == ObjectLocation.Left)
                {
                    Q_RasterObj_Base ro = conn;
                    conn = relais;
                    relais = ro;
                }
                m_rc.connect(conn, relais, ImageSubType.TWW_Rohr, Medium.TWW, 1);
            }

            // TWZ Konsole
            if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                // TWZ row under allocBottom is warmLeft, which here holds m_posHeightTWZ. Both TWZ
                // interfaces use RECHTS, unlike the RECHTS/LINKS pairs of TWK and TWW.
                interfR = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, warmLeft, false, false, "roInterL", this);
                interfL = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, posY, warmLeft, false, false, "roInterR", this);
            }
            else
            {
                // For other allocations the TWZ row is two below the TWK row.
                interfR = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, kaltLeft - 2, false, false, "roInterL", this);
                interfL = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, posY, kaltLeft - 2, false, false, "roInterR", this);
            }
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interfR;
                interfR = interfL;
                interfL = ro;
            }
            // TWZ is never branched in AS1; it always runs straight across with the feed section
            // data.
            m_rc.connectWithSection(interfR, interfL, ImageSubType.TWZ_Rohr, Medium.TWZ, 0, m_sectionData2);
        }

        /// <summary>
        /// Circulation layout, reached only with TWW in LastMediumFlag and a NORMAL or LOOP
        /// circulation connection. TWK is wired as in AS1; TWW gets an armature between its tee and
        /// the consumer, and the TWZ line is tied into that armature (NORMAL) or a separate index-1
        /// TWW loop is built (LOOP).
        /// </summary>
        private void AS2()
        {
            this.HelpString = "AS2()";
            SymbolData sd = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolConnection scTW = sd.GetSymbolConnection(0);
            SymbolConnection scTWW = sd.GetSymbolConnection(1);
            //Pfeilung
            if (scTW != null)
            {
                if (hasFlag(Flag.flgFromAbove, scTW.m_ConFlag) && this.m_propDataTW.m_Allocation == 0)
                {
                    m_ConsumerAngle = Angle.OBEN;
                }
                else
                {
                    m_ConsumerAngle = Angle.UNTEN;
                }
            }
            else
            {
                m_ConsumerAngle = Angle.UNTEN;
            }

            // Since Assemble calls AS2 only with incoming TWW, the medium test here always holds,
            // and the wider setting depends only on FlatConnected.
            if (this.m_propDataTW.m_bCircType == CircType.FlatConnected && hasMedium(this.LastMediumFlag, Medium.TWW))
            {
                setQuderMinWidths(sd.m_nSpaceLeft, sd.m_nSpaceRight, 4);
            }
            else
            {
                setQuderMinWidths(sd.m_nSpaceLeft, sd.m_nSpaceRight, 2);
            }

            Int32 nConnectHeight = calculateConnectionHeight(scTW, scTWW);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(this.m_nQuaderHeight, this.m_nWidthL, this.m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base tee, tee2, cons, interf_TWK_left, interf_TWK_right, interf_TWW_left, interf_TWW_right, interf_TWZ_left, interf_TWZ_right, winkel, winkel2, Armatur, conn, relais;
            m_propDataTW.CalcOutLetPosition(out var posY, out var nHygHeight, out var kaltLeft, out var posDummyhoehe, out var warmLeft,
                                            out var kaltRight, m_hygFlagTW, m_hygFlagTWW);
            Int32 cs, posYpsN, z;
            Angle posXang, posZumAng;
            // Under allocBottom the offset z and the TWZ elbow angle come from the presets.
            // Otherwise z is +1 and the TWZ row comes from CalcPosHeightTWZ_Top(1), which gives 0
            // for some hygiene flags and 1 for all others.
            if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                posY = this.m_posT;
                cs = this.m_posHeightTWW;
                kaltLeft = this.m_posHeightTWK;
                posYpsN = this.m_posHeightTWZ;
                posXang = this.m_AngleT;
                z = this.m_ZirkStep;
                posZumAng = this.m_AngleZirk;
            }
            else
            {
                cs = kaltLeft - 1;
                posYpsN = this.CalcPosHeightTWZ_Top(1);
                posXang = Angle.RECHTS;
                z = 1;
                posZumAng = Angle.UNTEN;
            }

            //TWK Konsole
            //Die jeweils links gedrehten Winkel müssen nicht bedient werden. Einfach rechts drehen
            interf_TWK_right = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, kaltLeft, false, false, this);  //links
            interf_TWK_left = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posY, kaltLeft, false, false, this);  //rechts
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interf_TWK_right;
                interf_TWK_right = interf_TWK_left;
                interf_TWK_left = ro;
            }
            if (scTW != null)
            {
                // Unlike AS1, the TWK consumer here always carries m_sectionData1, even when the
                // loop helper is used.
                cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWK, 0, m_ConsumerAngle, scTW.m_PosX, scTW.m_PosXIndex,
                                            true, PosY.posBottom, nConnectHeight, true, m_sectionData1, this);
                Boolean bDone = false;
                // Same hygiene split as in AS1: riser branch with incoming TWK, otherwise a
                // pass-above line and the normal wiring.
                if (HygTest())
                {
                    if (hasMedium(this.m_lastMediumFlag, Medium.TWK))
                    {
                        // Objekt mit Abzweig in den Steigestrang
                        tee = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, posXang, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, posY, kaltLeft, false, this);
                        m_rc.connectWithSection(interf_TWK_right, tee, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                        bDone = true;
                        HelpString = "BuildHygObjectAbzweig_TW";
                        BuildHygObjectAbzweig_TW(tee, cons, interf_TWK_left, scTW, nConnectHeight);
                    }
                    else
                    {
                        // TWK/TW ueberfuehrung BuildHygPassAboveTWW wird manchmal fälschlich benutzt (ausprobiert)
                        HelpString = "BuildHygPassAbove";
                        BuildHygPassAbove(m_rc, scTW);
                    }
                }
                if (!bDone)
                {
                    // Loop or plain tee for the TWK consumer, as in AS1.
                    if (TWDurchschleifTest())
                    {
                        HelpString = "BuildTWDurchschleif";
                        BuildTWDurchschleif(interf_TWK_right, interf_TWK_left, scTW, cons, nConnectHeight);
                    }
                    else
                    {
                        tee = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, posXang, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, posY, kaltLeft, false, "roT1X", this);
                        m_rc.connectWithSection(interf_TWK_right, tee, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                        m_rc.connect(tee, interf_TWK_left, ImageSubType.TW_Rohr, Medium.TWK, 0);
                        m_rc.connect(tee, cons, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    }
                }
            }
            else
            {
                // No TWK connection: straight line, and unlike AS1 no pass-above line is drawn in
                // this case.
                m_rc.connectWithSection(interf_TWK_right, interf_TWK_left, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
            }

            // TWW Konsole
            interf_TWW_right = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, cs, false, false, this);
            interf_TWW_left = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posY, cs, false, false, this);
            // Both TWZ interfaces are created before the TWW branch because every branch below
            // ends in a TWZ connection between them.
            interf_TWZ_right = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, posYpsN, false, false, this);
            interf_TWZ_left = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, posY, posYpsN, false, false, this);
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interf_TWW_right;
                interf_TWW_right = interf_TWW_left;
                interf_TWW_left = ro;
            }
            // The TWZ pair is swapped for Left objects just like the TWW pair, so both feeds enter
            // from the same edge.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interf_TWZ_right;
                interf_TWZ_right = interf_TWZ_left;
                interf_TWZ_left = ro;
            }

            if (scTWW != null)
            {
                // NORMAL: TWW tee, then armature at nConnectHeight+z, then consumer at
                // nConnectHeight. Example: nConnectHeight 3 and allocBottom (z -1) put the
                // armature at row 2; with the top allocation (z +1) it sits at row 4.
                if (this.m_CircObjectConnection == CircObjectConnection.NORMAL)
                {
                    tee = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, posXang, scTWW.m_PosX, scTWW.m_PosXIndex,
                             true, posY, cs, false, "roT1A", this);
                    m_rc.connectWithSection(interf_TWW_right, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
                    Armatur = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                                         true, PosY.posBottom, nConnectHeight + z, true, this);
                    m_rc.connectWithSection(tee, Armatur, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData1);
                    cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                         true, PosY.posBottom, nConnectHeight, true, null, this);
                    m_rc.connect(Armatur, cons, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    m_rc.connect(tee, interf_TWW_left, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    // The TWZ tee sits one column right of the TWW column so its drop does not
                    // overlap the TWW riser.
                    tee2 = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, posXang, scTWW.m_PosX, scTWW.m_PosXIndex + 1,
                             true, posY, posYpsN, false, "roT2A", this);
                    m_rc.connectWithSection(interf_TWZ_right, tee2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0, m_sectionData2);
                    m_rc.connect(tee2, interf_TWZ_left, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                    //2er Abzweig und Zirkulationsanbindung, Anbindung erfolgt im TWZ-Netz!Zumage seitig!
                    winkel = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, posZumAng, scTWW.m_PosX, scTWW.m_PosXIndex + 1,
                             true, PosY.posBottom, nConnectHeight + z, false, "roAng1", this);
                    m_rc.connectWithSection(tee2, winkel, ImageSubType.TWZ_Rohr, Medium.TWZ, 0, m_sectionData1);
                    Armatur = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                                         true, PosY.posBottom, nConnectHeight + z, true, this);
                    m_rc.connect(winkel, Armatur, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                else if (this.m_CircObjectConnection == CircObjectConnection.LOOP)
                {
                    // LOOP, Right: an index-1 TWW line from the left edge ends in an armature at
                    // posLeft column 3, with an end elbow at column 2. The other location starts
                    // from the right edge and ends at column 1.
                    if (m_location == ObjectLocation.Right)
                    {
                        conn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, posDummyhoehe, false, false, this);
                        relais = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 3, true, posY, posDummyhoehe, true, this);
                        m_rc.connect(conn, relais, ImageSubType.TWW_Rohr, Medium.TWW, 1);

                        winkel = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Winkel, Medium.TWW, 1, Angle.OBEN, PosX.posLeft, 2, true, posY, posDummyhoehe, true, this);
                    }
                    else
                    {
                        conn = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posRightMax, 0, true, posY, posDummyhoehe, false, false, this);
                        relais = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 1, true, posY, posDummyhoehe, true, this);
                        m_rc.connect(conn, relais, ImageSubType.TWW_Rohr, Medium.TWW, 1);

                        winkel = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Winkel, Medium.TWW, 1, Angle.LINKS, PosX.posLeft, 2, true, posY, posDummyhoehe, true, this);
                    }
                    // This layer-0 elbow at posLeft column 2 links the circulation tee up to the
                    // index-1 end elbow.
                    winkel2 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, 2, true, PosY.posBottom, nConnectHeight + z, true, "roAng2-", this);
                    m_rc.connect(winkel2, winkel, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    tee = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, posXang, scTWW.m_PosX, scTWW.m_PosXIndex,
                             true, posY, cs, false, "roT1B", this);
                    m_rc.connectWithSection(interf_TWW_right, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
                    // The configured TWW tee acts as the armature, joining the TWW tee above, the
                    // consumer below and the circulation elbow.
                    Armatur = m_rc.setRaster_T(this.m_propDataTW.m_TeeTWW, Medium.TWW, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                                         true, PosY.posBottom, nConnectHeight + z, true, this);
                    m_rc.connectWithSection(tee, Armatur, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData1);
                    cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                         true, PosY.posBottom, nConnectHeight, true, null, this);
                    m_rc.connect(Armatur, cons, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    m_rc.connect(tee, interf_TWW_left, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    m_rc.connect(Armatur, winkel2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    // TWW/TWZ Rohr
                    m_rc.connect(interf_TWZ_right, interf_TWZ_left, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
            }
            else
            {
                // No TWW connection: both lines run straight across without section data, unlike
                // AS1 and AS3 which keep the feed sections in this case.
                m_rc.connect(interf_TWW_right, interf_TWW_left, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                m_rc.connect(interf_TWZ_right, interf_TWZ_left, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
        }


        /// <summary>
        /// Looped TWW layout, reached when m_bTWW_Loop is set and the incoming medium lacks TWW.
        /// TWK is wired as in AS1. The TWW line leaves its row through elbows, drops to a tee at
        /// nConnectHeight+z that feeds the consumer, and climbs back, so the whole flow passes the
        /// consumer. Optional pass-above, LOOP and straight TWZ lines follow.
        /// </summary>
        private void AS3()
        {
            this.HelpString = "AS3()";
            SymbolData sd = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolConnection scTW = sd.GetSymbolConnection(0);
            SymbolConnection scTWW = sd.GetSymbolConnection(1);
            //pfeilung
            if (scTW != null)
            {
                if (hasFlag(Flag.flgFromAbove, scTW.m_ConFlag) && this.m_propDataTW.m_Allocation == 0)
                {
                    m_ConsumerAngle = Angle.OBEN;
                }
                else
                {
                    m_ConsumerAngle = Angle.UNTEN;
                }
            }
            else
            {
                m_ConsumerAngle = Angle.UNTEN;
            }
            if (this.m_propDataTW.m_bCircType == CircType.FlatConnected && hasMedium(this.LastMediumFlag, Medium.TWW))
            {
                setQuderMinWidths(sd.m_nSpaceLeft, sd.m_nSpaceRight, 4);
            }
            else
            {
                setQuderMinWidths(sd.m_nSpaceLeft, sd.m_nSpaceRight, 2);
            }

            Int32 nConnectHeight = calculateConnectionHeight(scTW, scTWW);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(this.m_nQuaderHeight, this.m_nWidthL, this.m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base winkel, winkel2, winkel3, tee, cons, interf_TWK_left, interf_TWK_right, interf_TWW_left, interf_TWW_right, interf_TWZ_left, interf_TWZ_right;
            m_propDataTW.CalcOutLetPosition(out var posY, out var nHygHeight, out var kaltLeft, out var posDummyhoehe, out var warmLeft,
                                            out var kaltRight, m_hygFlagTW, m_hygFlagTWW);

            Int32 cs, posYpsN, z;
            Angle posXang, angle1, angle2, angle3, angle1L, angle2L, angle3L;
            // Under allocBottom the three elbow angles come from the fields, with separate L
            // variants; otherwise fixed LINKS, UNTEN and OBEN are used for both location branches.
            if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                posY = this.m_posT;
                cs = this.m_posHeightTWW;
                kaltLeft = this.m_posHeightTWK;
                posYpsN = this.m_posHeightTWZ;
                posXang = this.m_AngleT;
                angle3 = this.m_Angle3;
                angle2 = this.m_Angle2;
                angle1 = this.m_Angle1;
                angle3L = this.m_Angle3L;
                angle2L = this.m_Angle2L;
                angle1L = this.m_Angle1L;
                z = this.m_ZirkStep;
            }
            else
            {
                cs = kaltLeft - 1;
                posYpsN = this.CalcPosHeightTWZ_Top(1);
                posXang = Angle.RECHTS;
                angle3 = Angle.LINKS;
                angle2 = Angle.UNTEN;
                angle1 = Angle.OBEN;
                angle3L = Angle.LINKS;
                angle2L = Angle.UNTEN;
                angle1L = Angle.OBEN;
                z = 1;
            }

            //TWK Konsole
            interf_TWK_right = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, kaltLeft, false, false, this);
            interf_TWK_left = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, posY, kaltLeft, false, false, this);

            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interf_TWK_right;
                interf_TWK_right = interf_TWK_left;
                interf_TWK_left = ro;
            }
            if (scTW != null)
            {
                // The TWK consumer here always carries null section data, whatever branch wires
                // it.
                cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWK, 0, m_ConsumerAngle, scTW.m_PosX, scTW.m_PosXIndex,
                                            true, PosY.posBottom, nConnectHeight, true, null, this);
                Boolean bDone = false;
                if (HygTest())
                {
                    if (hasMedium(this.m_lastMediumFlag, Medium.TWK))
                    {
                        // Objekt mit Abzweig in den Steigestrang
                        tee = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, posXang, scTW.m_PosX, scTW.m_PosXIndex,
                                true, posY, kaltLeft, false, this);
                        m_rc.connectWithSection(interf_TWK_right, tee, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                        bDone = true;
                        HelpString = "BuildHygObjectAbzweig_TW";
                        BuildHygObjectAbzweig_TW(tee, cons, interf_TWK_left, scTW, nConnectHeight);
                    }
                    else
                    {
                        // TWK/TW ueberfuehrung
                        HelpString = "BuildHygPassAbove";
                        BuildHygPassAbove(m_rc, scTW);
                    }
                }

                if (!bDone)
                {
                    if (TWDurchschleifTest())
                    {
                        HelpString = "BuildTWDurchschleif";
                        BuildTWDurchschleif(interf_TWK_right, interf_TWK_left, scTW, cons, nConnectHeight);
                    }
                    else
                    {
                        tee = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, posXang, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, posY, kaltLeft, false, this);
                        m_rc.connectWithSection(interf_TWK_right, tee, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                        m_rc.connect(tee, cons, ImageSubType.TW_Rohr, Medium.TWK, 0);
                        m_rc.connect(tee, interf_TWK_left, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    }
                }
            }
            else
            {
                // No TWK connection: the straight line is drawn first and the pass-above line
                // after it, the reverse of AS1's order.
                m_rc.connectWithSection(interf_TWK_right, interf_TWK_left, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);
                if (HygTest())
                {
                    // TWK/TW ueberfuehrung
                    BuildHygPassAbove(m_rc, scTW);
                }
            }
            //TWW Konsole
            interf_TWW_right = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, cs, false, false, this);
            interf_TWW_left = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posY, cs, false, false, this);
            // The TWW pair is not swapped here when a TWW connection exists; instead the Right and
            // Left branches wire from opposite interfaces. If m_location is neither Right nor
            // Left, only the two interfaces are placed.
            if (scTWW != null)
            {
                if (m_location == ObjectLocation.Right)
                {
                    HelpString = "Durschleifen_TWW_rechts";
                    // Right: elbow on the TWW row one column right of the consumer, down to an
                    // elbow at nConnectHeight+z, across to the tee at the consumer column, up
                    // through a third elbow, out to interf_TWW_left. Example: column index 4 puts
                    // the two first elbows at 5 and the tee and last elbow at 4.
                    winkel = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, angle1, scTWW.m_PosX, scTWW.m_PosXIndex + 1,
                                           true, posY, cs, false, "roAng1", this);
                    m_rc.connectWithSection(interf_TWW_right, winkel, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
                    winkel2 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, angle2, scTWW.m_PosX, scTWW.m_PosXIndex + 1,
                                            true, PosY.posBottom, nConnectHeight + z, false, "roAng2", this);
                    m_rc.connect(winkel, winkel2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTWW, Medium.TWW, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                                        true, PosY.posBottom, nConnectHeight + z, false, this);
                    m_rc.connect(winkel2, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                        true, PosY.posBottom, nConnectHeight, true, null, this);
                    m_rc.connect(tee, cons, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    winkel3 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, angle3, scTWW.m_PosX, scTWW.m_PosXIndex,
                                        true, posY, cs, false, "roAng3", this);
                    m_rc.connect(tee, winkel3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    m_rc.connect(winkel3, interf_TWW_left, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else if (m_location == ObjectLocation.Left)
                {
                    HelpString = "Durschleifen_TWW_links";
                    // Left: the same pieces in reverse, starting from the posRightMax interface at
                    // the consumer column and leaving through the column-plus-one elbows to the
                    // posLeftMax interface.
                    winkel3 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, angle3L, scTWW.m_PosX, scTWW.m_PosXIndex,
                                        true, posY, cs, false, "roAng3", this);
                    m_rc.connectWithSection(interf_TWW_left, winkel3, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
                    tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTWW, Medium.TWW, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                                        true, PosY.posBottom, nConnectHeight + z, false, this);
                    m_rc.connect(winkel3, tee, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    cons = m_rc.setRaster_Consumer(m_iconType, Medium.TWW, 0, m_ConsumerAngle, scTWW.m_PosX, scTWW.m_PosXIndex,
                                        true, PosY.posBottom, nConnectHeight, true, null, this);
                    m_rc.connect(tee, cons, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    winkel2 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, angle2L, scTWW.m_PosX, scTWW.m_PosXIndex + 1,
                                    true, PosY.posBottom, nConnectHeight + z, false, "roAng2", this);
                    m_rc.connect(tee, winkel2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    winkel = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, angle1L, scTWW.m_PosX, scTWW.m_PosXIndex + 1,
                                      true, posY, cs, false, "roAng1", this);
                    m_rc.connect(winkel2, winkel, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    m_rc.connect(winkel, interf_TWW_right, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {
                // Only the straight case needs the swap, so the sectioned feed starts on the same
                // edge as in the other sections.
                if (m_location == ObjectLocation.Left)
                {
                    Q_RasterObj_Base ro = interf_TWW_right;
                    interf_TWW_right = interf_TWW_left;
                    interf_TWW_left = ro;
                }
                m_rc.connectWithSection(interf_TWW_right, interf_TWW_left, ImageSubType.TWW_Rohr, Medium.TWW, 0, m_sectionData2);
            }

            // For UseCircTWW and UseCircTWW_IL an index-1 TWW line is also drawn above the
            // consumer.
            if (this.m_propDataTW.m_bCircType == CircType.UseCircTWW || this.m_propDataTW.m_bCircType == CircType.UseCircTWW_IL)
            {
                HelpString = "BuildHygPassAboveTWW";
                BuildHygPassAboveTWW(m_rc, scTWW);
            }
            // Same straight index-1 TWW line as AS1's LOOP block.
            if (this.m_CircObjectConnection == CircObjectConnection.LOOP)
            {
                interf_TWW_right = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, posDummyhoehe, false, false, this);
                interf_TWW_left = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS, PosX.posRightMax, 0, true, posY, posDummyhoehe, false, false, this);
                if (m_location == ObjectLocation.Left)
                {
                    Q_RasterObj_Base ro = interf_TWW_right;
                    interf_TWW_right = interf_TWW_left;
                    interf_TWW_left = ro;
                }
                m_rc.connect(interf_TWW_right, interf_TWW_left, ImageSubType.TWW_Rohr, Medium.TWW, 1);
            }

            // As in AS1, TWZ always runs straight across here with the feed section data.
            interf_TWZ_right = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posY, posYpsN, false, false, this);
            interf_TWZ_left = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, posY, posYpsN, false, false, this);
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = interf_TWZ_right;
                interf_TWZ_right = interf_TWZ_left;
                interf_TWZ_left = ro;
            }
            m_rc.connectWithSection(interf_TWZ_right, interf_TWZ_left, ImageSubType.TWZ_Rohr, Medium.TWZ, 0, m_sectionData2);
        }

        /// <summary>
        /// Draws one straight index-1 TWK line across the object above the consumer. Its row is the
        /// hygiene height from CalcOutLetPosition plus an offset from CalcHygOutLetDiffTW: the
        /// first offset for Left objects, the second otherwise. The scTW argument is not read.
        /// </summary>
        private void BuildHygPassAbove(Q_RasterContainer rc, SymbolConnection scTW)
        {
            Q_RasterObj_Base tee, relais;
            m_propDataTW.CalcOutLetPosition(out var posY, out var nHygHeight, out var dummy2,
                                            out var kaltWW, out var kaltRight, out var dummy, m_hygFlagTW, m_hygFlagTWW);
            Int32 diffNHtoNWWH, diffNHtoNKal;
            // Example: hygiene height 6 and offsets 1 and 2 give row 7 for a Left object and row 8
            // otherwise.
            m_propDataTW.CalcHygOutLetDiffTW(m_hygFlagTW, out diffNHtoNWWH, out diffNHtoNKal);

            if (m_location == ObjectLocation.Left)
            {
                tee = rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY,
                                        nHygHeight + diffNHtoNWWH, false, false, this);
                relais = rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posY,
                                        nHygHeight + diffNHtoNWWH, false, false, this);
            }
            else
            {
                tee = rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY,
                                        nHygHeight + diffNHtoNKal, false, false, this);
                relais = rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.LINKS, PosX.posRightMax, 0, true, posY,
                                        nHygHeight + diffNHtoNKal, false, false, this);
            }
            // The edge swap for Left objects happens after both pieces exist and before the
            // connect, matching the other sections' feed direction.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = tee;
                tee = relais;
                relais = ro;
            }
            rc.connect(tee, relais, ImageSubType.TW_Rohr, Medium.TWK, 1);
        }
        /// <summary>
        /// Index-1 TWW counterpart of BuildHygPassAbove. The row is the fourth CalcOutLetPosition
        /// output plus an offset from CalcHygOutLetDiffTWW, which also takes the allocation; Left
        /// uses the first offset, other locations the second. scTWW is not read.
        /// </summary>
        private void BuildHygPassAboveTWW(Q_RasterContainer rc, SymbolConnection scTWW)
        {
            Q_RasterObj_Base tee, relais;
            m_propDataTW.CalcOutLetPosition(out var posY, out var nHygHeight, out var dummy2, out var kaltWW,
                                            out var kaltRight, out var dummy, m_hygFlagTW, m_hygFlagTWW);

            m_propDataTW.CalcHygOutLetDiffTWW(m_hygFlagTWW, out var diffNHtoNWWH, out var diffNHtoNKal, m_propDataTW.m_Allocation);
            if (m_location == ObjectLocation.Left)
            {
                tee = rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true,
                    posY, kaltWW + diffNHtoNWWH, false, false, this);
                relais = rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS, PosX.posRightMax, 0, true,
                    posY, kaltWW + diffNHtoNWWH, false, false, this);
            }
            else
            {
                tee = rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true,
                    posY, kaltWW + diffNHtoNKal, false, false, this);
                relais = rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS, PosX.posRightMax, 0, true,
                    posY, kaltWW + diffNHtoNKal, false, false, this);
            }
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base ro = tee;
                tee = relais;
                relais = ro;
            }
            rc.connect(tee, relais, ImageSubType.TWW_Rohr, Medium.TWW, 1);
        }
        /// <summary>
        /// Riser branch for hygiene TWK: an armature sits between the given tee and the consumer at
        /// nConnectHeight+z, and the tee also feeds the far interface. A separate index-1 TWK line
        /// then runs from an edge to a tee at posRight column 2, drops through an elbow, and ends
        /// in the configured TWK tee at the centre.
        /// </summary>
        private void BuildHygObjectAbzweig_TW(Q_RasterObj_Base roT1, Q_RasterObj_Base roConsum, Q_RasterObj_Base roInterR, SymbolConnection scTW, Int32 nConnectHeight)
        {
            Q_RasterObj_Base roAngle1, Anschluss, roT2;

            Int32 z;
            // z is -1 under allocBottom and +1 otherwise. Example: nConnectHeight 3 places the
            // armature, elbow and end tee at row 2 or 4.
            if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                z = -1;
            }
            else
            {
                z = 1;
            }
            Anschluss = m_rc.setRaster_Armature(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                             true, PosY.posBottom, nConnectHeight + z, true, "roT2", this);
            m_rc.connect(roT1, Anschluss, ImageSubType.TW_Rohr, Medium.TWK, 0);//links
            m_rc.connect(roT1, roInterR, ImageSubType.TW_Rohr, Medium.TWK, 0);//links
            m_rc.connect(Anschluss, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0); //rechts
            m_propDataTW.CalcOutLetPosition(out var posY, out var nHygHeight, out var dummy, out var warmLeft,
                                out var kaltRight, out var warmRight, m_hygFlagTW, m_hygFlagTWW);
            m_propDataTW.CalcHygOutLetDiffTW(m_hygFlagTW, out var diffToWWLin, out var diffToKaltLin);
            Q_RasterObj_Base temp;
            // Left objects start the index-1 line at the right edge using the first offset; other
            // locations start at the left edge with the second. roT2 sits at posRight column 2
            // either way.
            if (m_location == ObjectLocation.Left)
            {
                temp = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posRightMax, 0, true, posY,
                                        nHygHeight + diffToWWLin, false, false, "roInterOben", this);
                roT2 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 2, true, posY,
                             nHygHeight + diffToWWLin, false, "roT_ZD", this);
            }
            else
            {
                temp = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY,
                                        nHygHeight + diffToKaltLin, false, false, "roInterOben", this);
                roT2 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 2, true, posY,
                             nHygHeight + diffToKaltLin, false, "roT_ZD", this);
            }
            m_rc.connect(temp, roT2, ImageSubType.TW_Rohr, Medium.TWK, 1);

            roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 1, Angle.RECHTS, PosX.posRight, 2,
                          true, PosY.posBottom, nConnectHeight + z, true, "roAng1", this);
            m_rc.connect(roT2, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 1);

            Anschluss = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TeeTW, Medium.TWK, 1, Angle.OBEN, PosX.posCenter, 0,
                           true, PosY.posBottom, nConnectHeight + z, true, "roT2", this);
            m_rc.connect(roAngle1, Anschluss, ImageSubType.TW_Rohr, Medium.TWK, 1);
        }
        /// <summary>
        /// TWW riser branch with the same shape as BuildHygObjectAbzweig_TW. The armature points
        /// UNTEN, the index-1 line drops at posLeft column 2, and it ends in the configured TWW tee
        /// at posLeft column 1. The allocBottom branch uses nConnectHeight-1 and returns early; the
        /// other branch repeats the pieces at nConnectHeight+1.
        /// </summary>
        private void BuildHygObjectAbzweig_TWW(Q_RasterObj_Base roT1, Q_RasterObj_Base roConsum, Q_RasterObj_Base roInterR, SymbolConnection scTWW, Int32 nConnectHeight)
        {
            Q_RasterObj_Base roAngle1, Anschluss, roT2;

            Q_RasterObj_Base temp;
            Int32 diffCenter, diffLeft;
            PosY posY;
            Int32 nHygHeight, kaltRight, kaltWW, warmLeft, dummy;
            // The fourth output, kaltWW, is the same row base used by BuildHygPassAboveTWW, so the
            // index-1 riser line starts on that row plus the hygiene offset.
            m_propDataTW.CalcOutLetPosition(out posY, out nHygHeight, out kaltRight, out kaltWW, out warmLeft, out dummy, m_hygFlagTW, m_hygFlagTWW);
            m_propDataTW.CalcHygOutLetDiffTWW(m_hygFlagTWW, out diffLeft, out diffCenter, m_propDataTW.m_Allocation);
            if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                Anschluss = m_rc.setRaster_Armature(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                                 true, PosY.posBottom, nConnectHeight - 1, true, "roT2_A", this);
                m_rc.connect(roT1, Anschluss, ImageSubType.TWW_Rohr, Medium.TWW, 0);//links
                m_rc.connect(roT1, roInterR, ImageSubType.TWW_Rohr, Medium.TWW, 0); //rechts das durschleifende Rohr
                m_rc.connect(Anschluss, roConsum, ImageSubType.TWW_Rohr, Medium.TWW, 0); //rechts
                if (m_location == ObjectLocation.Left)
                {
                    temp = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posRightMax, 0, true, posY,
                                            kaltWW + diffLeft, false, false, "roInterOben", this);
                    roT2 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 2, true, posY,
                                 kaltWW + diffLeft, false, "roT_ZD", this);
                }
                else
                {
                    temp = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY,
                                            kaltWW + diffCenter, false, false, "roInterOben", this);
                    roT2 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 2, true, posY,
                                 kaltWW + diffCenter, false, "roT_ZD", this);
                }
                m_rc.connect(temp, roT2, ImageSubType.TWW_Rohr, Medium.TWW, 1);

                roAngle1 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 1, Angle.UNTEN, PosX.posLeft, 2,
                              true, PosY.posBottom, nConnectHeight - 1, true, "roAng1", this);
                m_rc.connect(roT2, roAngle1, ImageSubType.TWW_Rohr, Medium.TWW, 1);
                Anschluss = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TeeTWW, Medium.TWW, 1, Angle.UNTEN, PosX.posLeft, 1,
                               true, PosY.posBottom, nConnectHeight - 1, true, "roT2B", this);
                m_rc.connect(roAngle1, Anschluss, ImageSubType.TWW_Rohr, Medium.TWW, 1);
                return;
            }
            // Any allocation other than allocBottom: the armature, elbow and end tee sit one row
            // above nConnectHeight.
            Anschluss = m_rc.setRaster_Armature(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.UNTEN, scTWW.m_PosX, scTWW.m_PosXIndex,
                             true, PosY.posBottom, nConnectHeight + 1, true, "roT2_B", this);
            m_rc.connect(roT1, Anschluss, ImageSubType.TWW_Rohr, Medium.TWW, 0);//links
            m_rc.connect(roT1, roInterR, ImageSubType.TWW_Rohr, Medium.TWW, 0); //rechts das durschleifende Rohr
            m_rc.connect(Anschluss, roConsum, ImageSubType.TWW_Rohr, Medium.TWW, 0); //rechts
            if (m_location == ObjectLocation.Left)
            {
                temp = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posRightMax, 0, true, posY,
                                        kaltWW + diffLeft, false, false, "roInterOben", this);
                roT2 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 2, true, posY,
                             kaltWW + diffLeft, false, "roT_ZD", this);
            }
            else
            {
                temp = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.RECHTS, PosX.posLeftMax, 0, true, posY,
                                        kaltWW + diffCenter, false, false, "roInterOben", this);
                roT2 = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 1, Angle.RECHTS, PosX.posLeft, 2, true, posY,
                             kaltWW + diffCenter, false, "roT_ZD", this);
            }
            m_rc.connect(temp, roT2, ImageSubType.TWW_Rohr, Medium.TWW, 1);

            roAngle1 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 1, Angle.UNTEN, PosX.posLeft, 2,
                          true, PosY.posBottom, nConnectHeight + 1, true, "roAng1", this);
            m_rc.connect(roT2, roAngle1, ImageSubType.TWW_Rohr, Medium.TWW, 1);
            Anschluss = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TeeTWW, Medium.TWW, 1, Angle.UNTEN, PosX.posLeft, 1,
                           true, PosY.posBottom, nConnectHeight + 1, true, "roT2_B", this);
            m_rc.connect(roAngle1, Anschluss, ImageSubType.TWW_Rohr, Medium.TWW, 1);
        }
        /// <summary>
        /// Loops the TWK line through the consumer: elbow, configured TWK tee feeding the consumer,
        /// and two elbows back to the far interface. There are four cases, Right or other location
        /// by allocBottom or allocation 0; any other allocation places nothing, and the two
        /// interfaces stay unconnected.
        /// </summary>
        private void BuildTWDurchschleif(Q_RasterObj_Base roInterTWK_Begin, Q_RasterObj_Base roInterTWK_End, SymbolConnection scTW, Q_RasterObj_Base roConsum, Int32 nConnectionHeight)
        {
            Q_RasterObj_Base roAngle1, TWK_tee, roAngle2, roAngle3;
            if (this.m_location == ObjectLocation.Right)
            {
                if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
                {
                    // Right, allocBottom: the line drops from the consumer column to the tee at
                    // nConnectHeight+m_ZirkStep, then returns through elbows at posRight column 1.
                    // Example: nConnectHeight 3 puts the tee and the second elbow at row 2.
                    roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, scTW.m_PosX, scTW.m_PosXIndex,
                                  true, this.m_posT, this.m_posHeightTWK, false, "roAng1", this);
                    m_rc.connectWithSection(roInterTWK_Begin, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);

                    TWK_tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, "roT2_Btm", this);
                    m_rc.connect(roAngle1, TWK_tee, ImageSubType.TW_Rohr, Medium.TWK, 0);//untern
                    m_rc.connect(TWK_tee, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0);//oben

                    roAngle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1,
                                  true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, "roAng2", this);
                    // Only the first segment from the feed interface carries section data; the
                    // loop pieces are joined with null section data.
                    m_rc.connectWithSection(TWK_tee, roAngle2, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    roAngle3 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1,
                                  true, PosY.posBottom, this.m_posHeightTWK, false, "roAng3", this);
                    m_rc.connectWithSection(roAngle2, roAngle3, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    m_rc.connect(roAngle3, roInterTWK_End, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    return;
                }
                if (this.m_propDataTW.m_Allocation == 0)
                {
                    // Allocation 0 takes the TWK row from CalcOutLetPosition instead of the
                    // presets, and the tee sits at nConnectHeight+1.
                    m_propDataTW.CalcOutLetPosition(out PosY posY, out Int32 nHygHeight,
                                             out Int32 kaltLeft, out Int32 cs,
                                             out Int32 warmLeft, out Int32 kaltRight,
                                             m_hygFlagTW, m_hygFlagTWW);
                    roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                                  true, posY, kaltLeft, false, "roAng1", this);
                    m_rc.connectWithSection(roInterTWK_Begin, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);

                    TWK_tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, PosY.posBottom, nConnectionHeight + 1, false, "roT2_Top", this);
                    m_rc.connect(roAngle1, TWK_tee, ImageSubType.TW_Rohr, Medium.TWK, 0);//untern
                    m_rc.connect(TWK_tee, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0);//oben

                    roAngle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 1,
                                  true, PosY.posBottom, nConnectionHeight + 1, false, "roAng2", this);
                    m_rc.connectWithSection(TWK_tee, roAngle2, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    roAngle3 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 1,
                                  true, posY, kaltLeft, false, "roAng3", this);
                    m_rc.connectWithSection(roAngle2, roAngle3, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    m_rc.connect(roAngle3, roInterTWK_End, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    return;
                }
            }
            else
            {
                if (this.m_propDataTW.m_Allocation == Allocation.allocBottom)
                {
                    // Other locations enter at posRight column 1, drop to the tee row there, cross
                    // to the tee at the consumer column, and leave upward from that column.
                    roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1,
                                  true, m_posT, this.m_posHeightTWK, false, "roAng1", this);
                    m_rc.connectWithSection(roInterTWK_Begin, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);

                    roAngle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1,
                                  true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, "roAng2", this);
                    m_rc.connectWithSection(roAngle1, roAngle2, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    TWK_tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, this);
                    m_rc.connect(roAngle2, TWK_tee, ImageSubType.TW_Rohr, Medium.TWK, 0);//untern
                    m_rc.connect(TWK_tee, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0);//oben

                    roAngle3 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, scTW.m_PosX, scTW.m_PosXIndex,
                                  true, PosY.posBottom, this.m_posHeightTWK, false, "roAng3", this);
                    m_rc.connectWithSection(TWK_tee, roAngle3, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    m_rc.connect(roAngle3, roInterTWK_End, ImageSubType.TW_Rohr, Medium.TWK, 0);
                    return;
                }
                if (this.m_propDataTW.m_Allocation == 0)
                {
                    m_propDataTW.CalcOutLetPosition(out PosY posY, out Int32 nHygHeight,
                                             out Int32 kaltLeft, out Int32 cs, out Int32 warmLeft, out Int32 kaltRight,
                                             m_hygFlagTW, m_hygFlagTWW);
                    roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 1,
                                  true, posY, kaltLeft, false, "roAng1", this);
                    m_rc.connectWithSection(roInterTWK_Begin, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);

                    roAngle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, 1,
                                  true, PosY.posBottom, nConnectionHeight + 1, false, "roAng2", this);
                    m_rc.connectWithSection(roAngle1, roAngle2, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                    TWK_tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                                 true, PosY.posBottom, nConnectionHeight + 1, false, this);
                    m_rc.connect(roAngle2, TWK_tee, ImageSubType.TW_Rohr, Medium.TWK, 0);//untern
                    m_rc.connect(TWK_tee, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0);//oben

                    roAngle3 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                                  true, posY, kaltLeft, false, "roAng3", this);
                    m_rc.connectWithSection(TWK_tee, roAngle3, ImageSubType.TW_Rohr, Medium.TWK, 0, null);
                    m_rc.connect(roAngle3, roInterTWK_End, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            }
        }

        /// <summary>
        /// Same four-elbow loop shape as the allocBottom branches of BuildTWDurchschleif, without
        /// any allocation check: it always uses m_posT, the TWK preset row and m_ZirkStep for its
        /// rows.
        /// </summary>
        private void BuildTWWDurchschleif(Q_RasterObj_Base roInterTWK_Begin, Q_RasterObj_Base roInterTWK_End, SymbolConnection scTW, Q_RasterObj_Base roConsum, Int32 nConnectionHeight)
        {
            Q_RasterObj_Base roAngle1, TWK_tee, roAngle2, roAngle3;
            if (this.m_location == ObjectLocation.Right)
            {
                roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, scTW.m_PosX, scTW.m_PosXIndex,
                              true, this.m_posT, this.m_posHeightTWK, false, "roAng1", this);
                m_rc.connectWithSection(roInterTWK_Begin, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);

                TWK_tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                             true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, this);
                m_rc.connect(roAngle1, TWK_tee, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(TWK_tee, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0);//link oben

                roAngle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1,
                              true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, "roAng2", this);
                m_rc.connectWithSection(TWK_tee, roAngle2, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                roAngle3 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1,
                              true, PosY.posBottom, this.m_posHeightTWK, false, "roAng3", this);
                m_rc.connectWithSection(roAngle2, roAngle3, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                m_rc.connect(roAngle3, roInterTWK_End, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
            {
                roAngle1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1,
                              true, this.m_posT, this.m_posHeightTWK, false, "roAng1", this);
                m_rc.connectWithSection(roInterTWK_Begin, roAngle1, ImageSubType.TW_Rohr, Medium.TWK, 0, m_sectionData2);

                roAngle2 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1,
                              true, PosY.posBottom, (nConnectionHeight + this.m_ZirkStep), false, "roAng2", this);
                m_rc.connectWithSection(roAngle1, roAngle2, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                TWK_tee = m_rc.setRaster_T(this.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, scTW.m_PosX, scTW.m_PosXIndex,
                             true, PosY.posBottom, nConnectionHeight + this.m_ZirkStep, false, this);
                m_rc.connect(roAngle2, TWK_tee, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(TWK_tee, roConsum, ImageSubType.TW_Rohr, Medium.TWK, 0);//link

                roAngle3 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, scTW.m_PosX, scTW.m_PosXIndex,
                              true, PosY.posBottom, this.m_posHeightTWK, false, "roAng3", this);
                m_rc.connectWithSection(TWK_tee, roAngle3, ImageSubType.TW_Rohr, Medium.TWK, 0, null);

                m_rc.connect(roAngle3, roInterTWK_End, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
        }

        /// <summary>
        /// True only when the incoming medium lacks TWK and the TWK loop flag is set; incoming TWK
        /// always prevents the loop.
        /// </summary>
        private Boolean TWDurchschleifTest()
        {
            if (hasMedium(this.m_lastMediumFlag, Medium.TWK))
            {
                return false;
            }
            if (m_propDataTW.m_bTW_Loop)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when the incoming medium lacks TWW and the TWW loop flag is set.
        /// </summary>
        private Boolean TWWDurchschleifTest()
        {
            if (hasMedium(this.m_lastMediumFlag, Medium.TWW))
            {
                return false;
            }
            if (m_propDataTW.m_bTWW_Loop)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// False when the TWK hygiene flag is 0. For Left objects LRR_S, L_S and LRM_S also give
        /// false; for every other location LRL_S, R_S and LRM_S do. Any other nonzero flag gives
        /// true, so LRM_S is excluded on both sides.
        /// </summary>
        private Boolean HygTest()
        {
            if (this.m_hygFlagTW != 0)
            {
                if (m_location == ObjectLocation.Left)
                {
                    switch (this.m_hygFlagTW)
                    {
                        case Hyg.LRR_S:
                        case Hyg.L_S:
                        case Hyg.LRM_S:
                            return false;
                    }
                }
                else
                {
                    switch (this.m_hygFlagTW)
                    {
                        case Hyg.LRL_S:
                        case Hyg.R_S:
                        case Hyg.LRM_S:
                            return false;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns 0 for LRL, LRL_S, LRR, LRR_S and LRM_S, otherwise the given preset. Example: AS2
        /// and AS3 pass 1, so a flag of 0 gives TWZ row 1 and LRR gives row 0.
        /// </summary>
        private int CalcPosHeightTWZ_Top(int Preset)
        {
            // The bitwise | on booleans evaluates both comparisons but gives the same result as
            // ||.
            if (this.m_hygFlagTW == Hyg.LRL | this.m_hygFlagTW == Hyg.LRL_S) Preset = 0;
            else if (this.m_hygFlagTW == Hyg.LRR | this.m_hygFlagTW == Hyg.LRR_S) Preset = 0;
            else if (this.m_hygFlagTW == Hyg.LRM_S) Preset = 0;
            return Preset;
        }
        #endregion
    }
}
