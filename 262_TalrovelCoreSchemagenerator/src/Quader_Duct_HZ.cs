/*
 * Builds the raster for an HZ duct section: two straight runs, HZV at top row 2 and HZR at top row
 * 3, each between interfaces at the left and right edges. These rows match the interfaces of
 * Quader_Central_HZ, so its lines continue across this section. Top and bottom allocation build
 * the same layout, and SetPropData must run before Assemble.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ HZ ------------------------
    class Quader_Duct_HZ : Quader_Duct
    {
        DlgWizard_PropHZ_Data m_propDataHZ;

        public Quader_Duct_HZ(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        { }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // This cast throws InvalidCastException for data of another subtype.
            m_propDataHZ = (DlgWizard_PropHZ_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            // allocTop builds the section and falls through to return true; allocBottom
            // also reports success.
            switch (m_propDataHZ.m_Allocation)
            {
                case Allocation.allocTop: AS1(); break;
                case Allocation.allocBottom: AS1(); return true;
                default: return false;
            }
            return true;
        }

        void AS1()
        {
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // This section uses G_Rohdecke, as Quader_Central_HZ does, rather than the
            // G_Rohdecke_Linie used by the other duct sections.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base lvl, rvl;

            // VL
            lvl = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 2, true, false, this);
            rvl = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2, true, false, this);
            m_rc.connect(lvl, rvl, ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0);

            // lvl and rvl are reused for the second run, since the first pair is already connected
            // and not read again.
            lvl = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 3, true, false, this);
            rvl = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3, true, false, this);
            m_rc.connect(lvl, rvl, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
        }
    };
}
