/*
 * Builds the raster for an AW duct section: one straight AWS run from an interface at the left
 * edge to one at the right edge. Assemble maps allocTop to a row offset of 0 and allocBottom to 1.
 * m_bGroundConnection then chooses between two layouts. AS2 uses AW_Rohrerdverlegt on rows counted
 * from PosY.posPrev. AS1 uses AW_Rohr on rows counted from posTop.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ AW ------------------------
    class Quader_Duct_AW : Quader_Duct
    {
        DlgWizard_PropAW_Data m_propDataAW;

        public Quader_Duct_AW(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        { }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // A direct cast, so data of any other subtype throws InvalidCastException.
            m_propDataAW = (DlgWizard_PropAW_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            switch (m_propDataAW.m_Allocation)
            {
                case Allocation.allocTop:
                    {
                        // The ground flag chooses only the pipe type and row reference; both
                        // branches receive the same offset.
                        if (m_propDataAW.m_bGroundConnection)
                            AS2(0);
                        else
                            AS1(0);
                        return true;
                    }
                case Allocation.allocBottom:
                    {
                        if (m_propDataAW.m_bGroundConnection)
                            AS2(1);
                        else
                            AS1(1);
                        return true;
                    }
                default: return false;
            }

        }

        void AS1(int nMoveDown)
        {
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base lvl, rvl;
            // With y1 = 4, the run lies at top row 4 for allocTop and at row 5 for allocBottom.
            int y1 = 4;

            lvl = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, y1 + nMoveDown, true, false, this);
            rvl = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, y1 + nMoveDown, true, false, this);
            m_rc.connect(lvl, rvl, ImageSubType.AW_Rohr, Medium.AWS, 0);
        }

        void AS2(int nMoveDown)
        {
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base lvl, rvl;

            // Rows here count from PosY.posPrev instead of posTop: 3 for allocTop and 4 for
            // allocBottom. Both interfaces use the same row, so the pipe stays level.
            lvl = m_rc.setRaster_Interface(ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posPrev, 3 + nMoveDown, true, false, this);
            rvl = m_rc.setRaster_Interface(ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posPrev, 3 + nMoveDown, true, false, this);
            m_rc.connect(lvl, rvl, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);
        }
    };
}
