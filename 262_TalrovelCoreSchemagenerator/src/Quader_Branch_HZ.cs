/*
 * Builds a two-pipe branch layout: the HZV line on row 2 and the HZR line on row 3. Each line runs
 * from a left interface to a right interface through a T, and the T's third outlet passes through
 * an armature on row 1 to an upward interface on row 0. Assemble needs SetPropData first and
 * checks TestAssemble. It calls the same AS1 for top and bottom allocation, and any other value
 * returns false. AS1 stops after setting minimum widths in width-only mode.
 */
namespace Talrovel.Core.Schemagenerator
{
    class Quader_Branch_HZ : Quader_Branch
    {
        private DlgWizard_PropHZ_Data m_propDataHZ;
        public Quader_Branch_HZ(Quader_Base prevQuader, bool bLast)
            : base(prevQuader, bLast)
        {
        }
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // The cast throws InvalidCastException for any property data type other than the HZ
            // one.
            m_propDataHZ = (DlgWizard_PropHZ_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;
            // Unlike the AW branch, allocation adds no row shift here, so top and bottom produce
            // identical layouts.
            switch (m_propDataHZ.m_Allocation)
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
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            Q_RasterObj_Base T, Armet, Interface;
            // Interfaces
            // Links
            Interface = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 2, true, false, this);
            T = m_rc.setRaster_T(ImageSubType.VL_Abzweig, Medium.HZV, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, 2, true, this);
            m_rc.connect(Interface, T, ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0);
            // Rechts
            Q_RasterObj_Base Inter2 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2, true, false, this);
            m_rc.connect(T, Inter2, ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0);
            // Armatur
            Armet = m_rc.setRaster_Armature(ImageSubType.VL_AbsperrungTrennend, Medium.HZV, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, 1, true, this);
            m_rc.connect(T, Armet, ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0);
            // Interface oben
            Q_RasterObj_Base Inter3 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posTop, 0, true, false, this);
            m_rc.connect(Armet, Inter3, ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Medium.HZV, 0);

            // Rückführung ---------------
            // Interfaces
            // Links
            Interface = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 3, true, false, this);
            // The return T is placed at posRight offset 1 rather than at the center, so its riser
            // runs beside the feed riser. The armature and top interface below reuse posRight with
            // offset 1 to stay in the same column.
            T = m_rc.setRaster_T(ImageSubType.RL_Abzweig, Medium.HZR, 0, Angle.LINKS, PosX.posRight, 1, true, PosY.posTop, 3, true, this);
            m_rc.connect(Interface, T, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            // Rechts
            Inter2 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3, true, false, this);
            m_rc.connect(T, Inter2, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            // Armatur
            Armet = m_rc.setRaster_Armature(m_propDataHZ.m_StrangVentil, Medium.HZR, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posTop, 1, true, this);
            m_rc.connect(T, Armet, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
            // Interface oben
            Inter3 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posTop, 0, true, false, this);
            m_rc.connect(Armet, Inter3, ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Medium.HZR, 0);
        }





    }   // Quader_Branch_HZ
}
