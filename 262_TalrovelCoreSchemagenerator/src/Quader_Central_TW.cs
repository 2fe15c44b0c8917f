/*
 * Builds the raster for a central TW section with up to three lines. TWK comes in from the left
 * along bottom row 2 and branches through several T pieces. TWW starts at right column 8. An
 * optional TWZ line is built only when the circulation type is not None. Each line ends in an
 * interface at the right edge on a top-relative row: 3, 2 and 1 respectively, each increased by
 * nMoveUpCircTwW. SetPropData must run before Assemble.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ TW ------------------------
    class Quader_Central_TW : Quader_Central
    {
        DlgWizard_PropTW_Data m_propDataTW;

        public Quader_Central_TW(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        { }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // A plain cast, so wizard data of another subtype throws InvalidCastException.
            m_propDataTW = (DlgWizard_PropTW_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            // Only allocBottom reports success. Every other allocation still runs AS1 and builds
            // the layout, but Assemble then returns false.
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocBottom: AS1(); return true;
                default: AS1(); return false;
            }
        }

        void AS1()
        {
            setQuderMinWidths(9, 16, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base root;
            Q_RasterObj_Base next, prev, a;

            // nMoveUpCircTwW is 1 for Inliner or UseCircTWW_IL and 0 otherwise. It is added to
            // every top-relative row below: with 1, the TWK row 3 becomes 4, TWW 2 becomes 3 and
            // TWZ 1 becomes 2.
            int  nMoveUpCircTwW = ((m_propDataTW.m_bCircType == CircType.Inliner) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL)) ? 1: 0;

            // from left0 TWK
            int nZuleitungHeightKanal = 2;
            // nZeilsTsv (8), nLeftAbzweigTsv (3), nLeftEfficiency (3-1=2),
            // nLeftRightAbzTWEfficiencyAngle (2-1=1) and nLeftAbzKFR (7) serve as posRight column
            // offsets. nLeftAbzTWW (6), nLeftAbzTWK (1), nLeftTWK4Wohnanlagen (5) and nLeftAbzTWZ
            // (4) serve as bottom-relative rows. Changing nLeftAbzweigTsv also moves the two
            // derived columns.
            int nZeilsTsv = 8;
            int nLeftAbzweigTsv = 3;
            int nLeftEfficiency = nLeftAbzweigTsv - 1;
            int nLeftRightAbzTWEfficiencyAngle = nLeftEfficiency - 1;
            int nLeftAbzKFR = 7;
            int nLeftAbzTWW = 6;
            int nLeftAbzTWK = 1;  
            int nLeftTWK4Wohnanlagen = 5;
            int nLeftAbzTWZ = 4;

            // left
            root = m_rc.setRaster_Root(ImageSubType.TW_Anbohrschelle, Medium.TWK, 0,
                Angle.LINKS, PosX.posLeft, 9, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            // The incoming TWK line runs leftward in bottom row 2. It goes from the root at left
            // column 9 through columns 6, 5, 4, 3, 2 and 1, each part connected to its
            // predecessor.
            next = m_rc.setRaster_Armature(ImageSubType.TW_Ventil, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 6, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            m_rc.connect(root, next, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_Base n2 = m_rc.setRaster_Armature(ImageSubType.TW_Zaehler, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 5, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            m_rc.connect(next, n2, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_Base n3 = m_rc.setRaster_Armature(ImageSubType.TW_KFRVENTIL_PROBENAHME, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            m_rc.connect(n2, n3, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_Base n4 = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            m_rc.connect(n3, n4, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_Base n5 = m_rc.setRaster_Armature(ImageSubType.TW_Filter, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 2, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            m_rc.connect(n4, n5, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_Base n6 = m_rc.setRaster_Armature(ImageSubType.TW_Ventil, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 1, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            m_rc.connect(n5, n6, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // center
            a = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, nLeftAbzweigTsv, true, PosY.posBottom, nZuleitungHeightKanal, true, this);
            // The T at right column 3 joins the left chain. From it, an end goes one row down to
            // row 1 (nZuleitungHeightKanal - 1) and the main line rises to row 6.
            m_rc.connect(n6, a, ImageSubType.TW_Rohr, Medium.TWK, 0);
            // prev only aliases a, so the following connect to n8 starts from the same T.
            prev = a;
            Q_RasterObj_Base n7 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Auslaufventil_Rohrtrenner, Medium.TWK, 0, Angle.LINKS, PosX.posRight, nLeftAbzweigTsv, true, 
                PosY.posBottom, nZuleitungHeightKanal - 1, true, this);
            m_rc.connect(a, n7, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_T n8 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, PosX.posRight, nLeftAbzweigTsv, true, PosY.posBottom, nLeftAbzTWW, true, "roTSpeicher", this);
            m_rc.connect(prev, n8, ImageSubType.TW_Rohr, Medium.TWK, 0);
            // Column nLeftAbzKFR - 3 = 4 puts this valve between the T at column 3 and the T at
            // column 7, both on row 6.
            Q_RasterObj_Armature n9 = m_rc.setRaster_Armature(ImageSubType.TW_KFRVENTIL_PROBENAHME, Medium.TWK, 0, Angle.LINKS, PosX.posRight, nLeftAbzKFR - 3, true, PosY.posBottom, 
                nLeftAbzTWW, true, "roKfr", this);
            m_rc.connect(n8, n9, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_T n10 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, nLeftAbzKFR, true, PosY.posBottom, nLeftAbzTWW, true, "roTsv", this);
            m_rc.connect(n9, n10, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // At column 7 the line drops from row 6 to row 1, where at10 feeds both the
            // TW_Entleerung end at row 0 and the TW_TrinkWErwaermer end at column 8.
            Q_RasterObj_T at10 = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.OBEN, PosX.posRight, nLeftAbzKFR, true, PosY.posBottom, nLeftAbzTWK, true, "roTTwkAnschlussUnten", this);
            m_rc.connect(n10, at10, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_ArmatureEnd n12 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Entleerung, Medium.TWK, 0, Angle.OBEN, PosX.posRight, nLeftAbzKFR, true, PosY.posBottom, nLeftAbzTWK - 1, true, this);
            m_rc.connect(at10, n12, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_ArmatureEnd n13 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_TrinkWErwaermer, Medium.TWK, 0, Angle.LINKS, PosX.posRight, nZeilsTsv, true, PosY.posBottom, nLeftAbzTWK, true, this);
            m_rc.connect(at10, n13, ImageSubType.TW_Rohr, Medium.TWK, 0);
                
            // up
            Q_RasterObj_Angle an1 = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posRight, nLeftAbzweigTsv, true, PosY.posTop, 
                3 + nMoveUpCircTwW, true, "roAng2", this);
            // The branch rising from n8 turns at top row 3 + nMoveUpCircTwW in column 3 and runs
            // to the right-edge interface on that row.
            m_rc.connect(n8, an1, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Q_RasterObj_Base at1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3 + nMoveUpCircTwW, true, false, this);
            m_rc.connect(an1,at1, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // right TWW
            Q_RasterObj_Root ak1 = m_rc.setRaster_Root(ImageSubType.TWW_TrinkWErwaermer, Medium.TWW, 0, Angle.LINKS, PosX.posRight, 
                nZeilsTsv, true, PosY.posBottom, nLeftTWK4Wohnanlagen, true, this);
            // The TWW root sits at column 8 row 5, the same column as the TW_TrinkWErwaermer end.
            // The line runs left to column 6 (nLeftAbzKFR - 1) and then to the angle at column 2.
            Q_RasterObj_Armature n14 = m_rc.setRaster_Armature(ImageSubType.TWW_VENTIL_PROBENAHME, Medium.TWW, 0, Angle.LINKS, 
                PosX.posRight, nLeftAbzKFR - 1, true, PosY.posBottom, nLeftTWK4Wohnanlagen, true, this);
            m_rc.connect(ak1, n14, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            Q_RasterObj_Angle n15 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posRight, nLeftEfficiency, true, 
                PosY.posBottom, nLeftTWK4Wohnanlagen, true, "roAngTww1", this);
            m_rc.connect(n14, n15, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // Column 2 is one left of the TWK riser at column 3, and the top row 2 +
            // nMoveUpCircTwW is one less than the TWK row, so the two risers and runs do not share
            // cells.
            Q_RasterObj_Angle n16 = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS, PosX.posRight, nLeftEfficiency, true, PosY.posTop, 
                2 + nMoveUpCircTwW, true, "roAngTww2", this);
            m_rc.connect(n15, n16, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // at1 is reassigned here; the TWK interface it held is not used again.
            at1 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2 + nMoveUpCircTwW, true, false, this);
            m_rc.connect(n16, at1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // right TWZ /optional) 
            if (m_propDataTW.m_bCircType != CircType.None)
            {
                // TWZ starts at column 8 row 4 and runs left through columns 6, 5 and 4 to an
                // angle at column 1, one column left of the TWW riser.
                ak1 = m_rc.setRaster_Root(ImageSubType.TWZ_TrinkWErwaermer, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, 
                    nZeilsTsv, true, PosY.posBottom, nLeftAbzTWZ, true, this);
                Q_RasterObj_Armature n17 = m_rc.setRaster_Armature(ImageSubType.TWZ_KFRVentil, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, nLeftAbzKFR - 1, true, PosY.posBottom, nLeftAbzTWZ, true, this);
                m_rc.connect(ak1, n17, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                Q_RasterObj_Armature n18 = m_rc.setRaster_Armature(ImageSubType.TWZ_Pumpe, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, nLeftAbzKFR - 2, true, PosY.posBottom, nLeftAbzTWZ, true, this);
                m_rc.connect(n17, n18, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                Q_RasterObj_Armature n19 = m_rc.setRaster_Armature(ImageSubType.TWZ_VENTIL_PROBENAHME, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, nLeftAbzKFR - 3, true, PosY.posBottom, nLeftAbzTWZ, true, this);
                m_rc.connect(n18, n19, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                Q_RasterObj_Angle n20 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.UNTEN, PosX.posRight, nLeftRightAbzTWEfficiencyAngle, true, PosY.posBottom, nLeftAbzTWZ, true, "roAngTwz1", this);
                m_rc.connect(n19, n20, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                // Both TWZ angles carry the tag "roAngTwz1". Their top row 1 + nMoveUpCircTwW is
                // one less than the TWW row.
                Q_RasterObj_Angle n21 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, nLeftRightAbzTWEfficiencyAngle, true, PosY.posTop, 
                    1 + nMoveUpCircTwW, true, "roAngTwz1", this);
                m_rc.connect(n20, n21, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                at1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1 + nMoveUpCircTwW, true, false, this);
                m_rc.connect(n21, at1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            }
        }
    };
}
