/*
 * Builds the raster for an NG duct section: one NGG run between interfaces at the left and right
 * edges on top row 1. That is the row where Quader_Central_NG ends its line. Top and bottom
 * allocation build the same layout.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ NG ------------------------
    class Quader_Duct_NG : Quader_Duct
    {
        DlgWizard_PropNG_Data m_propDataNG;

        public Quader_Duct_NG(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        { }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // A plain cast: wizard data of another subtype throws InvalidCastException.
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
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base lvl, rvl;
            int y1 = 1;

            // Both interfaces face Angle.LINKS, as the Quader_Central_NG interface does, unlike
            // the RECHTS used by the AW and HZ duct sections.
            lvl = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posTop, y1, true, false, this);
            rvl = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posTop, y1, true, false, this);
            m_rc.connect(lvl, rvl, ImageSubType.NG_Rohr, Medium.NGG, 0);
        }
    };
}
