/*
 * Builds a single NGG pipe on row 1: left and right interfaces joined through a centered T whose
 * third outlet leads to an upward interface. Assemble needs SetPropData first, checks
 * TestAssemble, and runs the same AS1 for top and bottom allocation; any other value returns
 * false.
 */
namespace Talrovel.Core.Schemagenerator
{
    class Quader_Branch_NG : Quader_Branch
    {
        private DlgWizard_PropNG_Data m_propDataNG;
        public Quader_Branch_NG(Quader_Base prevQuader, bool bLast)
            : base(prevQuader, bLast)
        {
        }
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            m_propDataNG = (DlgWizard_PropNG_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            switch (m_propDataNG.m_Allocation)
            {
                case Allocation.allocTop:
                    AS1();
                    return true;
                case Allocation.allocBottom:
                    AS1();
                    return true;
            }
            return false;
        }

        private void AS1()
        {
            // In width-only mode only the minimum widths are recorded and no container is built.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // Both side interfaces use Angle.LINKS, whereas the AW and HZ branches use
            // Angle.RECHTS for theirs.
            Q_RasterObj_Base Interface = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posTop, 1, true, false, this);
            Q_RasterObj_Base T = m_rc.setRaster_T(ImageSubType.NG_Abzweig, Medium.NGG, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, 1, true, this);
            m_rc.connect(Interface, T, ImageSubType.NG_Rohr, Medium.NGG, 0);
            Q_RasterObj_Base Inter2 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posTop, 1, true, false, this);
            m_rc.connect(T, Inter2, ImageSubType.NG_Rohr, Medium.NGG, 0);
            // This interface uses PosY.posNext with row 1 instead of posTop, unlike the T and the
            // side interfaces it connects to.
            Q_RasterObj_Base Inter3 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(T, Inter3, ImageSubType.NG_Rohr, Medium.NGG, 0);

        }



    }   // Quader_Branch_NG
}
