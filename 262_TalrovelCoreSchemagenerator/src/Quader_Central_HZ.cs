/*
 * Builds the raster layout for a central HZ section: one chain on medium HZV and one on HZR, each
 * starting at a root near the left, climbing a column, then turning along a top row to an
 * interface at the right edge. SetPropData stores the wizard data, and Assemble reads its
 * allocation once TestAssemble passes, so SetPropData has to be called first. Both allocTop and
 * allocBottom run the same AS1. The RL chain also branches off to the right along bottom row 2.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ HZ ------------------------
    class Quader_Central_HZ : Quader_Central
    {
        DlgWizard_PropHZ_Data m_propDataHZ;

        public Quader_Central_HZ(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        { }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // This is a plain cast, so data of another DlgWizard_Prop_Data_Base subtype throws
            // InvalidCastException here. A null is stored as null and only fails later, when
            // Assemble reads m_Allocation from it.
            m_propDataHZ = (DlgWizard_PropHZ_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            // Top and bottom allocation produce identical layouts. Any other value returns false
            // and leaves m_rc as it was.
            switch (m_propDataHZ.m_Allocation)
            {
                case Allocation.allocTop: AS1(); return true;
                case Allocation.allocBottom: AS1(); return true;
                default: return false;
            }
        }

        void AS1()
        {
            // The minimum widths are set before the early return, so a pass that only collects
            // widths still gets them without building a raster.
            setQuderMinWidths(5, 7, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // A fresh container replaces any previous m_rc, so a second Assemble rebuilds the
            // layout from scratch rather than adding to it.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base root;
            // --- VL ab Heizkessel
            root = m_rc.setRaster_Root(ImageSubType.VL_Kessel, Medium.HZV,
                0, Angle.RECHTS, PosX.posLeft, 3, true, PosY.posBottom, 1, true, this);
            // The VL chain stays in left column 3 and climbs by bottom-relative rows: root at 1,
            // mixer at 5, shutoff at 7, pump at 8, shutoff at 9. Each connect joins a part to the
            // one placed before it.
            Q_RasterObj_Base next = m_rc.setRaster_Armature(ImageSubType.VL_3_Wege_Mischer, Medium.HZV, 0, Angle.OBEN, PosX.posLeft, 3, true, PosY.posBottom, 5, true, this);
            m_rc.connect(root, next, ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0);
            Q_RasterObj_Base next1 = m_rc.setRaster_Armature(ImageSubType.VL_Absperrung, Medium.HZV, 0, Angle.OBEN, PosX.posLeft, 3, true, PosY.posBottom, 7, true, this);
            m_rc.connect(next, next1, ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0);
            Q_RasterObj_Base next2 = m_rc.setRaster_Armature(ImageSubType.VL_Pumpe, Medium.HZV, 0, Angle.UNTEN, PosX.posLeft, 3, true, PosY.posBottom, 8, true, this);
            m_rc.connect(next1, next2, ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0);
            Q_RasterObj_Base next3 = m_rc.setRaster_Armature(ImageSubType.VL_Absperrung, Medium.HZV, 0, Angle.OBEN, PosX.posLeft, 3, true, PosY.posBottom, 9, true, this);
            m_rc.connect(next2, next3, ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0);
            // Here the reference switches to PosY.posTop. The angle sits at row 2 from the top,
            // and the interface at the right edge uses the same row, so the run to it stays
            // horizontal. The RL angle carries the same "roAng1" tag.
            Q_RasterObj_Base next4 = m_rc.setRaster_Angle(ImageSubType.VL_Winkel, Medium.HZV, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posTop, 2, true, "roAng1", this);
            m_rc.connect(next3, next4, ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0);
            Q_RasterObj_Base next5 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2, true, true, this);
            m_rc.connect(next4, next5, ImageSubType.VL_Rohr_Kesselkreis, Medium.HZV, 0);
            // --- RL ab Heizkessel
            root = m_rc.setRaster_Root(ImageSubType.RL_Kessel, Medium.HZR,
                0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posBottom, 1, true, this);
            // The RL root sits one column further left, at column 2 row 1. next6 at row 2 is kept
            // because it later also feeds the branch to the right.
            Q_RasterObj_Base next6 = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, Angle.OBEN, PosX.posLeft, 2, true, PosY.posBottom, 2, true, this);
            m_rc.connect(root, next6, ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0);
            // next7 has two outgoing connects. One goes to the RL mixer end in column 3 row 5, the
            // same cell as the VL mixer. The other goes upward to next9 at row 7.
            Q_RasterObj_Base next7 = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, Angle.UNTEN, PosX.posLeft, 2, true, PosY.posBottom, 5, true, this);
            m_rc.connect(next6, next7, ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0);
            Q_RasterObj_Base next8 = m_rc.setRaster_ArmatureEnd(ImageSubType.RL_3_Wege_Mischer, Medium.HZR, 0, Angle.OBEN, PosX.posLeft, 3, true, PosY.posBottom, 5, true, this);
            m_rc.connect(next7, next8, ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0);
            Q_RasterObj_Base next9 = m_rc.setRaster_Armature(ImageSubType.RL_Absperrung, Medium.HZR, 0, Angle.OBEN, PosX.posLeft, 2, true, PosY.posBottom, 7, true, this);
            m_rc.connect(next7, next9, ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0);
            // The RL line turns at row 3 from the top, one more than the VL row, and its
            // right-edge interface uses the same row.
            Q_RasterObj_Base next10 = m_rc.setRaster_Angle(ImageSubType.RL_Winkel, Medium.HZR, 0, Angle.LINKS, PosX.posLeft, 2, true, PosY.posTop, 3, true, "roAng1", this);
            m_rc.connect(next9, next10, ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0);
            Q_RasterObj_Base next11 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3, true, true, this);
            m_rc.connect(next10, next11, ImageSubType.RL_Rohr_Kesselkreis, Medium.HZR, 0);
            // This branch leaves next6 to the right along bottom row 2. It has a T at right offset
            // 0 with the RL_SicherheitsventilHZ end at row 4, and a T at offset 1 with the
            // RL_Entleerung end at row 1. It then passes the manometer at 2 and the cap valve at
            // 3, and ends at the vessel at 5.
            Q_RasterObj_T next12 = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, Angle.LINKS, PosX.posRight, 0, true, PosY.posBottom, 2, true, this);
            m_rc.connect(next6, next12, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            Q_RasterObj_ArmatureEnd next13 = m_rc.setRaster_ArmatureEnd(ImageSubType.RL_SicherheitsventilHZ, Medium.HZR, 0, Angle.UNTEN, PosX.posRight, 0, true, PosY.posBottom, 4, true, this);
            m_rc.connect(next12, next13, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            Q_RasterObj_T next14 = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, Angle.RECHTS, PosX.posRight, 1, true, PosY.posBottom, 2, true, this);
            m_rc.connect(next12, next14, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            Q_RasterObj_ArmatureEnd next15 = m_rc.setRaster_ArmatureEnd(ImageSubType.RL_Entleerung, Medium.HZR, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posBottom, 1, true, this);
            m_rc.connect(next14, next15, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            Q_RasterObj_Base next16 = m_rc.setRaster_Armature(ImageSubType.RL_Manometer, Medium.HZR, 0, Angle.RECHTS, PosX.posRight, 2, true, PosY.posBottom, 2, true, this);
            m_rc.connect(next14, next16, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            Q_RasterObj_Armature next17 = m_rc.setRaster_Armature(ImageSubType.RL_Kappenventil, Medium.HZR, 0, Angle.LINKS, PosX.posRight, 3, true, PosY.posBottom, 2, true, this);
            m_rc.connect(next16, next17, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            Q_RasterObj_ArmatureEnd next18 = m_rc.setRaster_ArmatureEnd(ImageSubType.RL_Ausdehnungsgefaess_geschlossen, Medium.HZR, 0, Angle.RECHTS, PosX.posRight, 5, true, PosY.posBottom, 2, true, this);
            m_rc.connect(next17, next18, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
        }


    };
}
