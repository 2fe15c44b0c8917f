/*
 * Builds the raster for a central NG section: a single NGG line. The line starts at a root on the
 * left edge, passes a fitting in the center column, turns up at the center and runs along top row
 * 1 to an interface at the right edge. SetPropData must run before Assemble, which reads the
 * allocation from the stored data. Top and bottom allocation build the same layout.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ NG ------------------------
    class Quader_Central_NG : Quader_Central
    {
        DlgWizard_PropNG_Data m_propDataNG;

        public Quader_Central_NG(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        { }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // This is a direct cast: data of another subtype throws InvalidCastException.
            m_propDataNG = (DlgWizard_PropNG_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            switch (m_propDataNG.m_Allocation)
            {
                case Allocation.allocTop: AS1(); return true;
                case Allocation.allocBottom: AS1(); return true;
                default: return false;
            }
        }

        void AS1()
        {
            // As in the other sections, a widths-only pass stops right after recording the minimum
            // widths.
            setQuderMinWidths(6, 1, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base root;
            // --- ab Hauseinfuehrung
            root = m_rc.setRaster_Root(ImageSubType.NG_Hauseinfuehrung, Medium.NGG, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 3, true, this);
            Q_RasterObj_Base next = m_rc.setRaster_Armature(ImageSubType.NG_KegelAbsperrHahnEck, Medium.NGG, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posBottom, 3, true, this);
            m_rc.connect(root, next, ImageSubType.NG_Rohr, Medium.NGG, 0);
            // Row 1 from the top is shared with the interface, which keeps the run horizontal.
            // Quader_Duct_NG places its interfaces on that same row, so the line continues across
            // the next section.
            Q_RasterObj_Base next1 = m_rc.setRaster_Angle(ImageSubType.NG_Winkel, Medium.NGG, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, 1, true, "roAng1", this);
            m_rc.connect(next, next1, ImageSubType.NG_Rohr, Medium.NGG, 0);
            Q_RasterObj_Base next2 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posTop, 1, true, false, this);
            m_rc.connect(next1, next2, ImageSubType.NG_Rohr, Medium.NGG, 0);
        }


    };
}
