/*
 * Builds the raster layout of one branch on the AWS medium and stores it in m_rc. SetPropData must
 * run before Assemble, because Assemble reads the allocation and the ground-connection flag from
 * the cast property data. Assemble first checks TestAssemble. It then picks AS2 when a ground
 * connection is set and AS1 otherwise, passing a row shift of 0 for allocTop and 1 for
 * allocBottom. Each layout records minimum widths and stops there in width-only mode; otherwise it
 * fills a new container with interfaces and fittings and connects them with pipes.
 */
namespace Talrovel.Core.Schemagenerator
{
    class Quader_Branch_AW : Quader_Branch
    {
        private DlgWizard_PropAW_Data m_propDataAW;
        public Quader_Branch_AW(Quader_Base prevQuader, bool bLast)
            : base(prevQuader, bLast)
        {
        }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // The cast throws InvalidCastException if any other property data type is passed, so
            // this quader must be given AW data.
            m_propDataAW = (DlgWizard_PropAW_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            // Any allocation other than top or bottom builds nothing and returns false. Example:
            // allocBottom without a ground connection calls AS1(1), so the main pipe row becomes 4
            // + 1 = 5 and the upper interface row becomes 2 + 1 = 3.
            switch (m_propDataAW.m_Allocation)
            {
                case Allocation.allocTop:
                    if (m_propDataAW.m_bGroundConnection)
                    {
                        AS2(0);
                    }
                    else
                    {
                        AS1(0);
                    }
                    return true;
                case Allocation.allocBottom:
                    if (m_propDataAW.m_bGroundConnection)
                    {
                        AS2(1);
                    }
                    else
                    {
                        AS1(1);
                    }
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Lays out the variant without a ground connection. nMoveDown is added to every row
        /// argument, so the whole drawing moves down one row for bottom allocation.
        /// </summary>
        private void AS1(int nMoveDown)
        {
            // The first minimum width is 8 here against 3 in AS2; the left-side objects below sit
            // at left offsets 2, 6 and 7.
            setQuderMinWidths(8, 3, 2);
            // In width-only mode the method returns after recording the widths, so m_rc is not
            // rebuilt and no objects are placed.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base Interface, Abzweig, Reinigung, Strang, Inter45;
            // These are two candidate rows. The T sits on row 3 when more branches follow and on
            // row 4 for the last branch, while the side interfaces always use row 4.
            int nInter45_1 = 3;
            int nInter45_2 = 4;


            Strang = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, nInter45_2 + nMoveDown, true, false, "roInterL", this);
            // This upward-facing interface sits on row 2, above the T. It is joined to the T after
            // the if/else using the RohrFL subtype.
            Inter45 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posTop, 2 + nMoveDown, true, false, "roInterU", this);

            // For the last branch the whole chain lies on one row: left interface, interruption,
            // cleaning opening, T, right interface.
            if (m_bLast)
            {
                Abzweig = m_rc.setRaster_T(ImageSubType.AW_Abzweig45, Medium.AWS, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, nInter45_2 + nMoveDown, true, "roT1", this);
                Reinigung = m_rc.setRaster_Armature(ImageSubType.AW_Reinigungsoeffnung_rund, Medium.AWS, 0, Angle.OBEN, PosX.posLeft, 2, true, PosY.posTop, nInter45_2 + nMoveDown, true, "roArm", this);
                m_rc.connect(Reinigung, Abzweig, ImageSubType.AW_Rohr, Medium.AWS, 0);
                Q_RasterObj_Armature Armet = m_rc.setRaster_Armature(ImageSubType.AW_Unterbrechung, Medium.AWS, 0, Angle.LINKS, PosX.posLeft, 6, true, PosY.posTop, nInter45_2 + nMoveDown, true, "roTsTrenn", this);
                m_rc.connect(Armet, Reinigung, ImageSubType.AW_Rohr, Medium.AWS, 0);
                m_rc.connect(Strang, Armet, ImageSubType.AW_Rohr, Medium.AWS, 0);

                Interface = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, nInter45_2 + nMoveDown, true, false, "roInterR", this);
                m_rc.connect(Abzweig, Interface, ImageSubType.AW_Rohr, Medium.AWS, 0);
            }
            else
            {
                // When more branches follow, the T is raised to row 3. A 2x45 angle on row 3 and a
                // second T on row 4, both at left offset 7, lead back down to the interface row.
                Abzweig = m_rc.setRaster_T(ImageSubType.AW_Abzweig45, Medium.AWS, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, nInter45_1 + nMoveDown, true, "roT1", this);
                Reinigung = m_rc.setRaster_Armature(ImageSubType.AW_Reinigungsoeffnung_rund, Medium.AWS, 0, Angle.OBEN, PosX.posLeft, 2, true, PosY.posTop, nInter45_1 + nMoveDown, true, "roArm", this);
                m_rc.connect(Reinigung, Abzweig, ImageSubType.AW_Rohr, Medium.AWS, 0);
                Q_RasterObj_Armature Armet = m_rc.setRaster_Armature(ImageSubType.AW_Unterbrechung, Medium.AWS, 0, Angle.LINKS, PosX.posLeft, 6, true, PosY.posTop, nInter45_1 + nMoveDown, true, "roTsTrenn", this);
                m_rc.connect(Armet, Reinigung, ImageSubType.AW_Rohr, Medium.AWS, 0);
                Q_RasterObj_Angle Angle45 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, nInter45_1 + nMoveDown, true, "roAng2", this);
                m_rc.connect(Angle45, Armet, ImageSubType.AW_Rohr, Medium.AWS, 0);
                Q_RasterObj_T T = m_rc.setRaster_T(ImageSubType.AW_Abzweig45, Medium.AWS, 0, Angle.LINKS, PosX.posLeft, 7, true, PosY.posTop, nInter45_2 + nMoveDown, true, "roT1", this);
                m_rc.connect(T, Angle45, ImageSubType.AW_Rohr, Medium.AWS, 0);
                m_rc.connect(Strang, T, ImageSubType.AW_Rohr, Medium.AWS, 0);

                Interface = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, nInter45_2 + nMoveDown, true, false, "roInterR", this);
                // The right interface hangs off the second T rather than the raised Abzweig, so
                // the through line stays on row 4.
                m_rc.connect(T, Interface, ImageSubType.AW_Rohr, Medium.AWS, 0);
            }
            m_rc.connect(Abzweig, Inter45, ImageSubType.AW_RohrFL, Medium.AWS, 0);
        }

        /// <summary>
        /// Lays out the ground-connected variant with the AW_Rohrerdverlegt subtype on row 3 plus
        /// the shift. These calls pass no object name and use PosY.posPrev instead of posTop for
        /// the horizontal row.
        /// </summary>
        private void AS2(int nMoveDown)
        {
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base Armet, Abzweig;

            Q_RasterObj_Base Interface = m_rc.setRaster_Interface(ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posPrev, 3 + nMoveDown, true, false, this);
            Abzweig = m_rc.setRaster_T(ImageSubType.AW_Abzweig45, Medium.AWS, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posPrev, 3 + nMoveDown, true, this);
            // Only the last branch gets an extra AW_Rohr armature at left offset 1 between the
            // left interface and the T; otherwise the two connect directly.
            if (m_bLast)
            {
                Armet = m_rc.setRaster_Armature(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.LINKS, PosX.posLeft, 1, true, PosY.posPrev, 3 + nMoveDown, true, this);
                m_rc.connect(Armet, Abzweig, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);
                m_rc.connect(Interface, Armet, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);
            }
            else
            {
                m_rc.connect(Interface, Abzweig, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);
            }

            Q_RasterObj_Base Inter = m_rc.setRaster_Interface(ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posPrev, 3 + nMoveDown, true, false, this);
            m_rc.connect(Abzweig, Inter, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);

            // This is the same upward interface on row 2 plus the shift as in AS1, joined with the
            // RohrFL subtype.
            Q_RasterObj_Base Inter45 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posTop, 2 + nMoveDown, true, false, this);
            m_rc.connect(Abzweig, Inter45, ImageSubType.AW_RohrFL, Medium.AWS, 0);
        }
    }   // Quader_Branch_AW
}
