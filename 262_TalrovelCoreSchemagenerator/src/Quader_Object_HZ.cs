/*
 * Lays out a heating consumer symbol in a raster container as two pipe rows, VL and RL, each
 * running between interfaces at the quader's edges. Assemble reads the allocation to choose the
 * row position and angles, then calls either AS1, which draws the pipes, or AS0, which places the
 * parts without pipes when only the connection is wanted. Both read the icon type's symbol data:
 * connection 0 drives the VL row and connection 1 drives the RL row. Both set the minimum widths
 * first and stop there when m_bOnlyInitQuaderWidthMinWhileAssemble is set. SetPropData must run
 * before Assemble, because Assemble dereferences m_propDataHZ.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Object_HZ : Quader_Object
    {
        /// <summary>
        /// Heating property data stored by SetPropData. Assemble, AS1 and AS0 read its allocation,
        /// only-connection flag and thermostat flag from it.
        /// </summary>
        DlgWizard_PropHZ_Data m_propDataHZ;

        public Quader_Object_HZ(Quader_Base prevQuader, bool bLast, ImageType iconType, ObjectLocation location, int nMediumFlag)
            : base(prevQuader, bLast, iconType, location, nMediumFlag)
        {
        }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // The cast throws InvalidCastException when another DlgWizard_Prop_Data_Base subclass
            // is passed in, so this object accepts only heating property data.
            m_propDataHZ = (DlgWizard_PropHZ_Data)data;
        }

        /// <summary>
        /// Returns false when TestAssemble fails or the allocation is neither bottom nor top.
        /// Otherwise it returns true after the chosen layout routine runs, and that includes a
        /// width-only pass where nothing is drawn.
        /// </summary>
        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;

            // Bottom allocation uses posBottom with VL index 1, RL index 0 and the angles LINKS,
            // OBEN, LINKS for the T, for 'R' connections and for 'L' connections.
            switch (m_propDataHZ.m_Allocation)
            {
                case Allocation.allocBottom:
                    if (!m_propDataHZ.m_bOnlyConnection)
                        AS1(PosY.posBottom, 1, 0, Angle.LINKS, Angle.OBEN, Angle.LINKS);
                    else
                        AS0(PosY.posBottom, 1, 0, Angle.LINKS, Angle.OBEN, Angle.LINKS);
                    return true;
            }

            // Any allocation other than bottom or top places nothing and reports failure. The top
            // case below uses posTop with VL index 1, RL index 2 and the angles RECHTS, RECHTS,
            // UNTEN.
            if (m_propDataHZ.m_Allocation != Allocation.allocTop)
                return false;

            // Both allocations share this choice: m_bOnlyConnection selects AS0, otherwise AS1
            // builds the connected layout.
            if (!m_propDataHZ.m_bOnlyConnection)
                AS1(PosY.posTop, 1, 2, Angle.RECHTS, Angle.RECHTS, Angle.UNTEN);
            else
                AS0(PosY.posTop, 1, 2, Angle.RECHTS, Angle.RECHTS, Angle.UNTEN);
            return true;
            
        }

        /// <summary>
        /// Each row is built as a chain: base interface, then a sectioned pipe to a T, then a
        /// branch from the T to the consumer symbol (through an angle and/or armature where
        /// needed), then a plain pipe from the T to the other interface. varT_Angle orients every
        /// T. varAngle1 is used by connections pointing 'R', and varAngle2 by the angles of
        /// connections pointing 'L'.
        /// </summary>
        private void AS1(PosY varPosY, int indexVL, int indexRL, 
            Angle varT_Angle, Angle varAngle1, Angle varAngle2)
        {
            SymbolData data = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolData.SymbolConnection connectionLeft = data.GetSymbolConnection(0);
            SymbolData.SymbolConnection connectionRight = data.GetSymbolConnection(1);

            // The minimum widths come from the symbol's left and right spacing. They must be set
            // on every call, including width-only passes, and the container below is sized from
            // m_nWidthL and m_nWidthR.
            setQuderMinWidths(data.m_nSpaceLeft, data.m_nSpaceRight, 2);

            // In the width-only pass the method returns before m_rc is replaced, so no raster
            // objects are created.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // VL
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // A fresh container replaces any earlier m_rc on each assembly. The slab background is
            // laid across the full width at the bottom before any pipe is added.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // The two VL interfaces sit at the outermost left and right positions on the same
            // varPosY/indexVL row and face each other: the left one RECHTS and the right one
            // LINKS.
            Q_RasterObj_Base base1 = m_rc.setRaster_Interface(
                ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posLeftMax, 0, true,
                 varPosY, indexVL, false, false, this);
            Q_RasterObj_Base interface2 = m_rc.setRaster_Interface(
                ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                 varPosY, indexVL, false, false, this);
            // For an object located Left the roles swap. The sectioned pipe carrying
            // m_sectionData2 then starts at the right-edge interface, and the plain run from the T
            // ends at the left edge.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base temp = base1;
                base1 = interface2;
                interface2 = temp;
            }

            Q_RasterObj_Base connectTo, thisT;
            Angle varAngle;

            // m_Dir of connection 0 selects the VL routing. A null connection falls to the else
            // branch, where the VL crosses the quader as one sectioned pipe with no branch.
            if (connectionLeft != null)
            {
                switch (connectionLeft.m_Dir)
                {
                    case 'R': // ..? <--
                        HelpString = "VL-AS1()-R";

                        // prüfe, ob ein Armatur oder ein Bypass
                        int iWinkelPosX;
                        // iWinkelPosX is 3 when the RL connection also points 'R' and 2 otherwise.
                        // The T then goes to posRight index iWinkelPosX with a valve flag, or
                        // iWinkelPosX - 1 without one. Example: both 'R' with a valve puts the T
                        // at 3; RL not 'R' and no valve puts it at 1.
                        if (connectionRight != null && connectionRight.m_Dir == 'R')
                            iWinkelPosX = 3;    // Armatur
                        else
                            iWinkelPosX = 2;    // Bypass

                        // Konsumer-Symbol
                        connectTo = m_rc.setRaster_Consumer(m_iconType, Medium.HZV, 0, Angle.OBEN,
                            connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height, true,
                            m_sectionData1, "VL_Consumer", this);
                        // T
                        if (!hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                            // linker Anschluß der Konsumersymbole ohne Ventil = Merkmal flgVentil
                            thisT = m_rc.setRaster_T(ImageSubType.VL_Abzweig, Medium.HZV, 0, varT_Angle,
                                PosX.posRight, iWinkelPosX - 1, true, varPosY, indexVL, false, "roT1", this);
                        else
                            // linker Anschluß der Konsumersymbole mit Ventil
                            thisT = m_rc.setRaster_T(ImageSubType.VL_Abzweig, Medium.HZV, 0, varT_Angle,
                                PosX.posRight, iWinkelPosX, true, varPosY, indexVL, false, "roT1", this);

                        // The sectioned segment always runs from base1 to the T. Only the
                        // remaining links in this case are plain connect calls.
                        m_rc.connectWithSection(base1, thisT, 
                            ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, m_sectionData2);

                        // prüfe auf Armaturen (handradjustierbare Nachstromventil, Thermostat)
                        if (hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Winkel WEIL RECHTS
                            Q_RasterObj_Base thisAngle2 = m_rc.setRaster_Angle(
                                ImageSubType.VL_Winkel, Medium.HZV, 0, varAngle1,
                                PosX.posRight, iWinkelPosX, true, PosY.posBottom, connectionLeft.m_Height, true, "roAng1", this);
                            // With a valve flag the branch is T, angle, armature, consumer. The
                            // angle shares the T's column (iWinkelPosX) but sits at the connection
                            // height, so it turns the branch from the pipe row down to the
                            // symbol's level.
                            m_rc.connect(thisT, thisAngle2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                            
                            // Armatur (Nachstromventil, Thermostat)
                            ImageSubType varArm = m_propDataHZ.m_bThermostatMitRegler ? ImageSubType.VL_VVThermostatventil :
                                ImageSubType.VL_Ruecklaufverschraubung_statisch;
                            // The armature type follows m_bThermostatMitRegler:
                            // VL_VVThermostatventil when set, otherwise
                            // VL_Ruecklaufverschraubung_statisch. It is always placed at posRight
                            // index 1, whatever iWinkelPosX is.
                            Q_RasterObj_Base thisArmatur = m_rc.setRaster_Armature(
                                varArm, Medium.HZV, 0, Angle.LINKS,
                                PosX.posRight, 1, true, PosY.posBottom, connectionLeft.m_Height, true, "Ventil", this);
                            
                            m_rc.connect(thisAngle2, thisArmatur, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                            m_rc.connect(thisArmatur, connectTo, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        }
                        else
                        {
                            // The T was placed at iWinkelPosX - 1 in this case, so the decrement
                            // puts the angle in the T's column; for example, 2 becomes 1.
                            iWinkelPosX--;
                            // Winkel WEIL RECHTS
                            Q_RasterObj_Base thisAngle2 = m_rc.setRaster_Angle(
                                ImageSubType.VL_Winkel, Medium.HZV, 0, varAngle1,
                                PosX.posRight, iWinkelPosX, true, PosY.posBottom, connectionLeft.m_Height, true, "roAng2", this);
                            // Without a valve there is no armature, and the angle links the T
                            // directly to the consumer.
                            m_rc.connect(thisT, thisAngle2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                            m_rc.connect(thisAngle2, connectTo, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        }

                        // T zum Ende des Quaders schlagen
                        m_rc.connect(thisT, interface2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        break;

                    // Mirrors the 'R' case, but the symbol is fixed at posLeft and every column is
                    // offset by connectionLeft.m_PosXIndex. iWinkelPosX is 3 only when the RL also
                    // points 'L'. Example: m_PosXIndex 2, RL 'L', valve: consumer at 2, armature
                    // at 3, T and angle at 5.
                    case 'L': // --> ..?
                        HelpString = "VL-AS1()-L";

                        // prüfe, ob ein Armatur oder ein Bypass
                        if (connectionRight != null && connectionRight.m_Dir == 'L')
                            iWinkelPosX = 3;    // Armatur
                        else
                            iWinkelPosX = 2;    // Bypass

                        // Konsumer-Symbol
                        connectTo = m_rc.setRaster_Consumer(m_iconType, Medium.HZV, 0, Angle.OBEN, PosX.posLeft, 
                            connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height, true,
                            m_sectionData1, "VL_Consumer", this);
                        // T
                        if (!hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                            // linker Anschluß der Konsumersymbole ohne Ventil = Merkmal flgVentil
                            thisT = m_rc.setRaster_T(ImageSubType.VL_Abzweig, Medium.HZV, 0, varT_Angle,
                                PosX.posLeft, connectionLeft.m_PosXIndex + iWinkelPosX - 1, true, varPosY, indexVL, false, 
                                "roT1", this);
                        else
                            // linker Anschluß der Konsumersymbole mit Ventil
                            thisT = m_rc.setRaster_T(ImageSubType.VL_Abzweig, Medium.HZV, 0, varT_Angle,
                                PosX.posLeft, connectionLeft.m_PosXIndex + iWinkelPosX, true, varPosY, indexVL, false,
                                "roT1", this);

                        // As in 'R', the sectioned segment runs from base1 to the T. The T's
                        // column is m_PosXIndex + iWinkelPosX with a valve, or one less without
                        // one.
                        m_rc.connectWithSection(base1, thisT, ImageSubType.VL_Rohr_Verbraucherkreis, 
                            Medium.HZV, 0, m_sectionData2);

                        // prüfe auf Armaturen (handradjustierbare Nachstromventil, Thermostat)
                        if (hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Winkel WEIL LINKS
                            Q_RasterObj_Base thisAngle2 = m_rc.setRaster_Angle(
                                ImageSubType.VL_Winkel, Medium.HZV, 0, varAngle2,
                                PosX.posLeft, connectionLeft.m_PosXIndex + iWinkelPosX, true, PosY.posBottom, connectionLeft.m_Height, true, 
                                "roAng1", this);
                            // This angle uses varAngle2, whereas the 'R' case uses varAngle1. It
                            // still shares the T's column and sits at the connection height.
                            m_rc.connect(thisT, thisAngle2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);

                            // Armatur (Nachstromventil, Thermostat)
                            ImageSubType varArm = m_propDataHZ.m_bThermostatMitRegler ? ImageSubType.VL_VVThermostatventil :
                                ImageSubType.VL_Ruecklaufverschraubung_statisch;
                            // The armature sits one column past the consumer, at m_PosXIndex + 1,
                            // and the chain continues angle, armature, consumer.
                            Q_RasterObj_Base thisArmatur = m_rc.setRaster_Armature(
                                varArm, Medium.HZV, 0, Angle.LINKS,
                                PosX.posLeft, connectionLeft.m_PosXIndex + 1, true, PosY.posBottom, connectionLeft.m_Height, true,
                                "Ventil", this);
                            m_rc.connect(thisAngle2, thisArmatur, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                            m_rc.connect(thisArmatur, connectTo, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        }
                        else
                        {
                            // As in 'R', the decrement aligns the angle with the T at m_PosXIndex
                            // + iWinkelPosX - 1.
                            iWinkelPosX--;
                            // Winkel WEIL LINKS
                            Q_RasterObj_Base thisAngle2 = m_rc.setRaster_Angle(
                                ImageSubType.VL_Winkel, Medium.HZV, 0, varAngle2,
                                PosX.posLeft, connectionLeft.m_PosXIndex + iWinkelPosX, true, PosY.posBottom, connectionLeft.m_Height, true,
                                "roAng2", this);
                            m_rc.connect(thisT, thisAngle2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                            m_rc.connect(thisAngle2, connectTo, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        }

                        // T zum Ende des Quaders schlagen
                        m_rc.connect(thisT, interface2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);

                        break;

                    // A downward connection needs no angle: the T and the consumer share the
                    // connection's column, and the branch drops straight from the T to the symbol,
                    // through an armature when the valve flag is set.
                    case 'U': // nach unten
                        // Orientation rule: HZ07_T6Heizkoerper faces LINKS and every other type
                        // faces RECHTS. The two bath heater types are the exception and face OBEN
                        // under top allocation.
                        HelpString = "VL-AS1()-U";
                        // im Badezimmer orientieren
                        if (m_iconType == ImageType.HZ07_T6Heizkoerper)
                            varAngle = Angle.LINKS;
                        else
                            varAngle = Angle.RECHTS;
                        // im Badezimmer orientieren
                        if (m_iconType == ImageType.HZ08_Badheizkoerper || m_iconType == ImageType.HZ29_Badheizkoerper_links)
                            if (m_propDataHZ.m_Allocation == Allocation.allocTop)
                                varAngle = Angle.OBEN;

                        // Konsumer-Symbol
                        connectTo = m_rc.setRaster_Consumer(m_iconType, Medium.HZV, 0, varAngle,
                            connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height, true,
                            m_sectionData1, this);
                        // T
                        thisT = m_rc.setRaster_T(ImageSubType.VL_Abzweig, Medium.HZV, 0, varT_Angle,
                            connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, varPosY, indexVL, false, this);

                        m_rc.connectWithSection(base1, thisT, ImageSubType.VL_Rohr_Verbraucherkreis, 
                            Medium.HZV, 0, m_sectionData2);

                        // Armatur (Nachstromventil, Thermostat)
                        if (hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Unlike the 'R' and 'L' cases, the thermostat variant chosen here is
                            // VL_Thermostatventil.
                            ImageSubType varArm = m_propDataHZ.m_bThermostatMitRegler ? ImageSubType.VL_Thermostatventil :
                                ImageSubType.VL_Ruecklaufverschraubung_statisch;
                            Q_RasterObj_Base thisArmatur;
                            // The armature sits one height step from the connection: m_Height - 1
                            // under bottom allocation and m_Height + 1 otherwise. Example:
                            // m_Height 4 gives 3 at the bottom and 5 at the top.
                            if (m_propDataHZ.m_Allocation == Allocation.allocBottom)
                                // einen Steckplatz darunter
                                thisArmatur = m_rc.setRaster_Armature(varArm, Medium.HZV, 0, Angle.OBEN,
                                    connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height-1, true,
                                    this);
                            else
                                // einen Steckplatz darüber
                                thisArmatur = m_rc.setRaster_Armature(varArm, Medium.HZV, 0, Angle.OBEN,
                                    connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height+1, true,
                                    this);

                            // With a valve the branch is T, armature, consumer. Without one (else
                            // below) the T links straight to the consumer.
                            m_rc.connect(thisT, thisArmatur, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                            m_rc.connect(thisArmatur, connectTo, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        }
                        else
                        {
                            m_rc.connect(thisT, connectTo, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                        }

                        // T zum Ende des Quaders schlagen
                        m_rc.connect(thisT, interface2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);

                        break;
                }
            }
            else
            {
                // Only reached when connection 0 is null. The VL row is then a single sectioned
                // pipe from base1 to interface2.
                m_rc.connectWithSection(base1, interface2, ImageSubType.VL_Rohr_Verbraucherkreis, 
                    Medium.HZV, 0, m_sectionData2);
            }

            // RL
            base1 = m_rc.setRaster_Interface(
                ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posLeftMax, 0, true,
                 varPosY, indexRL, false, false, this);
            // The RL row gets its own pair of edge interfaces on indexRL, and base1 and interface2
            // are reassigned to them. The VL references are not used after this point.
            interface2 = m_rc.setRaster_Interface(
                ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                 varPosY, indexRL, false, false, this);
            // Same left-location swap as the VL row, so the sectioned RL segment also starts at
            // the right edge for Left objects.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base temp = base1;
                base1 = interface2;
                interface2 = temp;
            }

            // Connection 1 drives the RL branch. A null connection or an m_Dir other than 'R', 'L'
            // or 'U' leaves a straight sectioned pipe between the two interfaces.
            if (connectionRight != null)
            {
                switch (connectionRight.m_Dir)
                {
                    case 'R': // ..? <--
                        // The consumer is placed with varAngle1, the same angle given to the VL
                        // 'R' angle.
                        HelpString = "RL-AS1()-R";

                        // Konsumer-Symbol
                        connectTo = m_rc.setRaster_Consumer(m_iconType, Medium.HZR, 0, varAngle1,
                        connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom, 
                        connectionRight.m_Height, true, m_sectionData1, "RL_Consumer", this);
                        // T
                        int posIndex;
                        Q_RasterObj_Base thisAngle1, thisArm1;

                        // prüfe auf Armaturen (handradjustierbare Nachstromventil, Thermostat)
                        if (connectionLeft != null && hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Whether the RL gets a return armature depends on connectionLeft's
                            // valve flag, so in this case the VL and RL armatures appear together.
                            // With the flag, the T and angle sit at m_PosXIndex + 2 and the
                            // armature at m_PosXIndex + 1; index 0 gives 2 and 1.
                            posIndex = 2;
                            thisT = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, varT_Angle,
                                PosX.posRight, connectionRight.m_PosXIndex + posIndex, true, varPosY, indexRL, false, this);
                            m_rc.connectWithSection(base1, thisT, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, m_sectionData2);

                            // Winkel
                            thisAngle1 = m_rc.setRaster_Angle(
                                ImageSubType.RL_Winkel, Medium.HZR, 0, varAngle1,
                                PosX.posRight, connectionRight.m_PosXIndex + posIndex, true, PosY.posBottom, 
                                connectionRight.m_Height, true, "roAng1", this);
                            m_rc.connect(thisT, thisAngle1, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);

                            // Armatur (Rücklaufverschraubung)
                            thisArm1 = m_rc.setRaster_Armature(
                                ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.RECHTS,
                                PosX.posRight, connectionRight.m_PosXIndex + 1, true, PosY.posBottom, 
                                connectionRight.m_Height, true, "Ventil", this);
                            m_rc.connect(thisAngle1, thisArm1, ImageSubType.RL_Rohr_Verbraucherkreis, 
                                Medium.HZR, 0);

                            // verbinde Winkel mit Konsumersymbole
                            m_rc.connect(thisArm1, connectTo, ImageSubType.RL_Rohr_Verbraucherkreis, 
                                Medium.HZR, 0);             
                        }
                        else
                        {
                            // Without the flag, the T and angle are placed at posRight index 1
                            // itself, not offset by m_PosXIndex, and the angle connects straight
                            // to the consumer.
                            posIndex = 1;
                            thisT = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, varT_Angle,
                                PosX.posRight, posIndex, true, varPosY, indexRL, false, this);
                            m_rc.connectWithSection(base1, thisT, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, m_sectionData2);
                            // Winkel
                            thisAngle1 = m_rc.setRaster_Angle(
                                ImageSubType.RL_Winkel, Medium.HZR, 0, varAngle1,
                                PosX.posRight, posIndex, true, PosY.posBottom, connectionRight.m_Height, true,
                                "roAng2", this);
                            m_rc.connect(thisT, thisAngle1, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                            // Verbinde Winkel mit Konsumersymbole
                            m_rc.connect(thisAngle1, connectTo, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                           
                        }

                        // T zum Ende des Quaders schlagen
                        m_rc.connect(thisT, interface2, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                        break;

                    // This case places the return armature whatever the valve flag says. The
                    // layout is T and angle at m_PosXIndex + 2, armature at m_PosXIndex + 1 and
                    // consumer at m_PosXIndex, chained T, angle, armature, consumer.
                    case 'L': // --> ..?
                        HelpString = "RL-AS1()-L";

                        //Ein potentielles Problem kann sein, wenn das Thermostat/Nachstromventil  zwischen der Linksarmatur und dem Konsumersymbol steht.
                        //Bei CLA90 Schemen von HZ Darstellern von Raumheizungen ist das aber nicht der Fall.

                        // T 
                        posIndex= 2;
                        thisT = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, varT_Angle,
                            PosX.posLeft, connectionRight.m_PosXIndex + posIndex, true, varPosY, indexRL, false, "roT1", this);
                        m_rc.connectWithSection(base1, thisT, ImageSubType.RL_Rohr_Verbraucherkreis, 
                            Medium.HZR, 0, m_sectionData2);

                        // Winkel
                        thisAngle1 = m_rc.setRaster_Angle(
                            ImageSubType.RL_Winkel, Medium.HZR, 0, varAngle2,
                            PosX.posLeft, connectionRight.m_PosXIndex + posIndex, true, PosY.posBottom, 
                            connectionRight.m_Height, true, "roAng", this);
                        m_rc.connect(thisT, thisAngle1, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);

                        // Armatur (Rücklaufverschraubung)
                        thisArm1 = m_rc.setRaster_Armature(
                            ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.RECHTS, 
                            PosX.posLeft, connectionRight.m_PosXIndex + 1, true, PosY.posBottom, 
                            connectionRight.m_Height, true, "Ventil", this);
                        m_rc.connect(thisAngle1, thisArm1, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);

                        // Konsumer-Symbol
                        connectTo = m_rc.setRaster_Consumer(m_iconType, Medium.HZR, 0, Angle.OBEN,
                        PosX.posLeft, connectionRight.m_PosXIndex, true, PosY.posBottom, connectionRight.m_Height, true,
                        m_sectionData1, "RL_Consumer", this);
                        // connect the two objects
                        m_rc.connect(thisArm1, connectTo, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);

                        //ggfs. T zum Ende des Quaders schlagen
                        m_rc.connect(thisT, interface2, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                        break;

                    case 'U': // nach unten
                        // Uses the same orientation rule as the VL 'U' case, and again the T and
                        // the consumer share the connection's column.
                        HelpString = "RL-AS1()-U";

                        // im Badezimmer orientieren  - 'Badheizkörper WZ-C-700' hat Anschlüsse 3 nach unten, 4 nach oben, 
                        //die m_propDataHZ.m_Allocation == Allocation.allocTop  bewirkt bei  'Badheizkörper WZ-C-900' und ähnlichen 
                        //ein Orientieren nach oben, bei WZ-C-700' aber nach unten 
                        if (m_iconType == ImageType.HZ07_T6Heizkoerper)
                            varAngle = Angle.LINKS;
                        else
                            varAngle = Angle.RECHTS;
                        // im Badezimmer orientieren
                        if (m_iconType == ImageType.HZ08_Badheizkoerper || m_iconType == ImageType.HZ29_Badheizkoerper_links)
                            if (m_propDataHZ.m_Allocation == Allocation.allocTop)
                                varAngle = Angle.OBEN;

                        // Konsumer-Symbol
                        connectTo = m_rc.setRaster_Consumer(m_iconType, Medium.HZR, 0, varAngle,
                            connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom, connectionRight.m_Height, true,
                            m_sectionData1, this);
                        // T
                        thisT = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, varT_Angle,
                            connectionRight.m_PosX, connectionRight.m_PosXIndex, true, varPosY, indexRL, false, this);

                        m_rc.connectWithSection(base1, thisT, ImageSubType.RL_Rohr_Verbraucherkreis, 
                            Medium.HZR, 0, m_sectionData2);


                        // prüfe auf Armaturen (handradjustierbare Nachstromventil, Thermostat)
                        if (connectionLeft != null && hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Armatur (Verschraubung)
                            Q_RasterObj_Base thisArmatur;
                            // The armature's column comes from connectionRight, but its height is
                            // connectionLeft.m_Height ±1. Both armatures therefore use the same
                            // height step as the VL 'U' armature.
                            if (m_propDataHZ.m_Allocation == Allocation.allocBottom)
                                // einen Steckplatz darunter
                                thisArmatur = m_rc.setRaster_Armature(ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.OBEN,
                                    connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom,
                                    connectionLeft.m_Height-1, true, this);
                            else
                                // einen Steckplatz darüber
                                thisArmatur = m_rc.setRaster_Armature(ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.OBEN,
                                    connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom,
                                    connectionLeft.m_Height+1, true, this);

                            m_rc.connect(thisT, thisArmatur, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                            m_rc.connect(thisArmatur, connectTo, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                        }
                        else
                        {
                            m_rc.connect(thisT, connectTo, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                        }

                        // T zum Ende des Quaders schlagen
                        m_rc.connect(thisT, interface2, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);

                        break;

                    // A right connection whose direction is not handled above is treated like a
                    // missing one: a straight sectioned pipe.
                    default:
                        // laut Dokumentation ist der rechte Anschluss unbenutzt
                        m_rc.connectWithSection(base1, interface2, ImageSubType.RL_Rohr_Verbraucherkreis, 
                            Medium.HZR, 0, m_sectionData2);
                        
                        break;
                        
                }
            }
            else
            {
                //laut Dokumentation ist der rechte Anschluss unbenutzt
                m_rc.connectWithSection(base1, interface2, ImageSubType.RL_Rohr_Verbraucherkreis, 
                    Medium.HZR, 0, m_sectionData2);
            }

        }

        /// <summary>
        /// Places both rows' edge interfaces, consumer symbols and armatures, but creates no T, no
        /// angle and no pipe, since no connect call is made. On the VL row only 'R' and 'U'
        /// connections place anything. On the RL row an armature appears for 'L' always, and for
        /// 'R' and 'U' only when connectionLeft carries the valve flag.
        /// </summary>
        private void AS0(PosY varPosY, int indexVL, int indexRL,
            Angle varT_Angle, Angle varAngle1, Angle varAngle2)
        {
            SymbolData data = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolData.SymbolConnection connectionLeft = data.GetSymbolConnection(0);
            SymbolData.SymbolConnection connectionRight = data.GetSymbolConnection(1);

            setQuderMinWidths(data.m_nSpaceLeft, data.m_nSpaceRight, 2);

            // As in AS1, a width-only pass stops before a container is created.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // VL
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // A new container replaces any earlier m_rc, and the slab background is drawn first.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base base1 = m_rc.setRaster_Interface(
                ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posLeftMax, 0, true,
                 varPosY, indexVL, false, false, this);
            Q_RasterObj_Base interface2 = m_rc.setRaster_Interface(
                ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                 varPosY, indexVL, false, false, this);
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base temp = base1;
                base1 = interface2;
                interface2 = temp;
            }

            // orientieren der Verschraubungen für Heizkörper (nur Rohre zeigen bei
            // pos_bottom nach unten. Verschraubung und Heizkörper zeigen nach oben)
            Angle varAngle;
            // im Badezimmer orientieren
            if (m_iconType == ImageType.HZ07_T6Heizkoerper)
                varAngle = Angle.LINKS;
            else
                varAngle = Angle.RECHTS;
            // im Badezimmer orientieren
            if (m_iconType == ImageType.HZ08_Badheizkoerper || m_iconType == ImageType.HZ29_Badheizkoerper_links)
                if (m_propDataHZ.m_Allocation == Allocation.allocTop)
                    varAngle = Angle.OBEN;

            // varAngle is computed once above and serves the 'U' consumers of both rows. varArm is
            // used only when the valve flag on connection 0 is set.
            if (connectionLeft != null)
            {
                // nur wichtig für Anschlußmodule
                ImageSubType varArm = m_propDataHZ.m_bThermostatMitRegler ? ImageSubType.VL_VVThermostatventil :
                                ImageSubType.VL_Ruecklaufverschraubung_statisch;
                switch (connectionLeft.m_Dir)
                {
                    case 'R': // ..? <--
                        HelpString = "VL-AS0()-R";
                        // Konsumer-Symbol
                        m_rc.setRaster_Consumer(m_iconType, Medium.HZV, 0, Angle.OBEN,
                            connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height, true,
                            m_sectionData1, this);
                        // With a valve flag the armature is placed at posRight index 1 on the
                        // connection height, the same slot AS1 uses.
                        if (hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            m_rc.setRaster_Armature(varArm, Medium.HZV, 0, Angle.LINKS,
                            PosX.posRight, 1, true, PosY.posBottom, connectionLeft.m_Height, true, this);
                        }
                        break;

                    case 'U': // nach unten
                        HelpString = "VL-AS0()-U";
                        // Konsumer-Symbol
                        m_rc.setRaster_Consumer(m_iconType, Medium.HZV, 0, varAngle,
                            connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, connectionLeft.m_Height, true,
                            m_sectionData1, this);

                        // Armatur (Nachstromventil, Thermostat)
                        if (hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Same height rule as AS1: one step below the connection for bottom
                            // allocation and one step above otherwise.
                            if (m_propDataHZ.m_Allocation == Allocation.allocBottom)
                                // einen Steckplatz darunter
                                m_rc.setRaster_Armature(varArm, Medium.HZV, 0, Angle.OBEN,
                                    connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, 
                                    connectionLeft.m_Height-1, true, this);
                            else
                                // einen Steckplatz darüber  
                                m_rc.setRaster_Armature(varArm, Medium.HZV, 0, Angle.OBEN,
                                    connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, 
                                    connectionLeft.m_Height+1, true, this);
                        }
                        break;
                }
            }

            // RL
            base1 = m_rc.setRaster_Interface(
                ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posLeftMax, 0, true,
                 varPosY, indexRL, false, false, this);
            // The RL interfaces are placed on indexRL like the VL ones.
            interface2 = m_rc.setRaster_Interface(
                ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                 varPosY, indexRL, false, false, this);
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base temp = base1;
                base1 = interface2;
                interface2 = temp;
            }

            if (connectionRight != null)
            {
                switch (connectionRight.m_Dir)
                {
                    case 'R': 
                        HelpString = "RL-AS0()-R";
                        // The consumer uses varAngle1, matching AS1's RL 'R' consumer.
                        m_rc.setRaster_Consumer(m_iconType, Medium.HZR, 0, varAngle1,
                            connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom,
                            connectionRight.m_Height, true, m_sectionData1, this);
                        // The return armature again depends on the valve flag of connection 0, not
                        // connection 1.
                        if (connectionLeft != null && hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))  // Verschraubung RL
                        {
                            // Armatur (Verschraubung)
                            m_rc.setRaster_Armature(ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.RECHTS,
                                PosX.posRight, 1, true, PosY.posBottom, connectionRight.m_Height, true, this);
                        }
                        break;

                    case 'L': // --> ..?
                        // The armature is always placed, at m_PosXIndex + 1, next to the consumer
                        // at m_PosXIndex.
                        HelpString = "RL-AS0()-L";
                        // Armatur (Verschraubung)
                        m_rc.setRaster_Armature(ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.RECHTS,
                            PosX.posLeft, connectionRight.m_PosXIndex + 1, true, PosY.posBottom, connectionRight.m_Height, true, "Ventil", this);

                        // Konsumer-Symbol
                        m_rc.setRaster_Consumer(m_iconType, Medium.HZR, 0, Angle.OBEN,
                        PosX.posLeft, connectionRight.m_PosXIndex, true, PosY.posBottom, connectionRight.m_Height, true,
                        m_sectionData1, "RL_Consumer", this);
                        break;

                    case 'U': // nach unten
                        HelpString = "RL-AS0()-U";
                        // Konsumer-Symbol
                        m_rc.setRaster_Consumer(m_iconType, Medium.HZR, 0, varAngle,
                            connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom, connectionRight.m_Height, true,
                            m_sectionData1, this);
                        // The armature's column comes from connectionRight and its height from
                        // connectionLeft.m_Height ±1, as in AS1.
                        if (connectionLeft != null && hasFlag(Flag.flgVentil, connectionLeft.m_ConFlag))
                        {
                            // Armatur (Verschraubung)
                            if (m_propDataHZ.m_Allocation == Allocation.allocBottom)
                                // einen Steckplatz darunter
                                m_rc.setRaster_Armature(ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.OBEN,
                                    connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom,
                                    connectionLeft.m_Height-1, true, this);
                            else
                                // einen Steckplatz darüber
                                m_rc.setRaster_Armature(ImageSubType.RL_Ruecklaufverschraubung_statisch, Medium.HZR, 0, Angle.OBEN,
                                    connectionRight.m_PosX, connectionRight.m_PosXIndex, true, PosY.posBottom,
                                    connectionLeft.m_Height+1, true, this);
                        }
                        break;
                }
            }
        }
    }
}
