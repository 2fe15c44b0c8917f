/*
 * Builds the raster layout of a central block with one AWS line from DlgWizard_PropAW_Data.
 * Assemble takes a row shift from m_Allocation, 0 for allocTop and 1 for allocBottom, and picks
 * the layout from m_bGroundConnection: AS2 when it is set, AS1 otherwise. Both layouts record
 * minimum widths, stop on the width-only pass, and otherwise build a fresh container. Each
 * container holds a bottom background line and a three-piece chain from a root at the left edge to
 * an interface at the right edge.
 */
using System;

namespace Talrovel.Core.Schemagenerator
{
    class Quader_Central_AW : Quader_Central
    {
        /// <summary>
        /// Set by SetPropData, which must run before Assemble; the explicit cast throws for any
        /// other data type.
        /// </summary>
        private DlgWizard_PropAW_Data m_propDataAW;

        public Quader_Central_AW(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        {
        }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            m_propDataAW = (DlgWizard_PropAW_Data)data;
        }

        public override bool Assemble()         // gibt false zurueck nach Quaderbreite-Span falls beendet
        {
            if (!TestAssemble())
                return false;

            switch (m_propDataAW.m_Allocation)
            {
                case Allocation.allocTop:
                    if (m_propDataAW.m_bGroundConnection)
                        AS2(0);
                    else
                        AS1(0);
                    break;
                case Allocation.allocBottom:
                    if (m_propDataAW.m_bGroundConnection)
                        AS2(1);
                    else
                        AS1(1);
                    break;
                // Any other Allocation value returns false without touching m_rc or the minimum
                // widths.
                default:
                    return false;
            }

            // Reached for both handled allocations, including the width-only pass where AS1 or AS2
            // stop early.
            return true;
        }

        private void AS1(int nMoveDown)
        {
            setQuderMinWidths(5, 5, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)     // Quaderminwidth setzen und if rueckgabe
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Decke
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // Schacht
            Q_RasterObj_Base obStart, obR, obEnd;
            // Row offset 4 from the top plus nMoveDown; for example, allocBottom puts all three
            // pieces on offset 5.
            int YP = 4;
            obStart = m_rc.setRaster_Root(ImageSubType.AW_AnbindungKanal, Medium.AWS, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posTop, YP + nMoveDown, true, this);
            obR = m_rc.setRaster_Armature(ImageSubType.AW_Uebergang_innen_aussen, Medium.AWS, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, YP + nMoveDown, true, this);
            m_rc.connect(obStart, obR, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);
            obEnd = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, YP + nMoveDown, true, false, this);
            m_rc.connect(obR, obEnd, ImageSubType.AW_Rohr, Medium.AWS, 0);
        }

        private void AS2(int nMoveDown)
        {
            setQuderMinWidths(5, 5, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)     // Quaderminwidth setzen und if rueckgabe
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Decke
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // Schacht
            Q_RasterObj_Base obStart, obR, obEnd;
            // The ground-connected chain is placed from PosY.posPrev at offset 3 + nMoveDown. It
            // uses buried pipe for both segments and the end interface, and that interface points
            // LINKS instead of RECHTS.
            obStart = m_rc.setRaster_Root(ImageSubType.AW_AnbindungKanal, Medium.AWS, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posPrev, 3 + nMoveDown, true, this);
            obR = m_rc.setRaster_Armature(ImageSubType.AW_Schacht, Medium.AWS, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posPrev, 3 + nMoveDown, true, this);
            m_rc.connect(obStart, obR, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);
            obEnd = m_rc.setRaster_Interface(ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posPrev, 3 + nMoveDown, true, false, this);
            m_rc.connect(obR, obEnd, ImageSubType.AW_Rohrerdverlegt, Medium.AWS, 0);

        }

    }   // end class
}   // end namespace
