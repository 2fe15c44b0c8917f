/*
 * Builds the raster of a pipe-run module that carries three drinking-water lines straight through:
 * cold (TWK), hot (TWW) and circulation (TWZ), above a floor-slab line on the bottom row.
 * SetPropData has to run before Assemble, because Assemble reads the circulation type from the
 * stored property data. Assemble first checks TestAssemble, then picks one of two layouts by
 * circulation type. Both layouts set the minimum widths and stop there when only the width is
 * being measured. Otherwise they fill m_rc with the same three edge-to-edge pipes, differing only
 * in the row number each pipe gets.
 */
namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Rohr-Modul mit dem Schriftzug TW
    /// </summary>
    class Quader_Duct_TW : Quader_Duct
    {
        //----------------------------
        // Lokale Variable
        //----------------------------

        /// <summary>
        /// Die Propertyseiten-Daten
        /// </summary>
        DlgWizard_PropTW_Data m_propDataTW;

        /// <summary>
        ///Konstruktor
        /// </summary>
        /// <param name="prevQuader">Der Vorgänger zum Verketten</param>
        /// <param name="bLast">Liegt das Modul am Ende des aktuellen Pfades</param>
        public Quader_Duct_TW(Quader_Base prevQuader, bool bLast)
           : base(prevQuader, bLast)
        {
        }

        /// <summary>
        /// Keeps the property data for Assemble. The cast throws InvalidCastException for any other
        /// property-data type, while a null argument passes the cast and is stored as null.
        /// </summary>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            //------------------------
            // Variable zuordnen
            //------------------------
            m_propDataTW = (DlgWizard_PropTW_Data)data;

        }
        /// <summary>
        /// Returns false straight away when TestAssemble fails. The Inliner and UseCircTWW_IL
        /// circulation types go to AS2, which raises every pipe's row number by one; every other
        /// type goes to AS1.
        /// </summary>
        public override bool Assemble()
        {
            //------------------------
            // PropData fehlt noch
            //------------------------
        
            if (!TestAssemble()) return false;
            //------------------------
            // Wie viele Leitungen mit WWW
            //------------------------
            if ((m_propDataTW.m_bCircType != CircType.Inliner) && (m_propDataTW.m_bCircType != CircType.UseCircTWW_IL))
                AS1();
            else
                AS2();

            return false;
        }

        /// <summary>
        /// Standard layout: the cold, hot and circulation pipes get rows 3, 2 and 1 with
        /// PosY.posTop. The minimum widths are set before the early return, so a width-only pass
        /// still records them. The raster itself is built only in a full pass, sized from
        /// m_nQuaderHeight, m_nWidthL and m_nWidthR.
        /// </summary>
        private void AS1()
        {
            //------------------------
            // Mindestbreite setzen
            //------------------------
            setQuderMinWidths(3, 3, 2);

            //------------------------
            // Es soll nur die Breite 
            // ermittelt werden
            //------------------------
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return;

            //------------------------
            // Rasteraufbau
            //	5 4  -  66 55  44 3 2 1 -       4
            //	  4  -  66 55  44 3 2 1 -       3
            //	  -  -  66 55  44 - - - -       2
            //------------------------
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // The floor-slab line spans the whole width on the bottom row and is placed before any
            // pipe.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            //------------------------
            // Obere Zeilen
            //------------------------
            //------------------------
            //Kalte Trinkwasser
            //------------------------
            Q_RasterObj_Base obj1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 3, false, false, this);
            // Both interfaces of a pipe sit at the outermost left and right positions of the same
            // row, so connect draws one unbroken cold-water pipe across the module.
            Q_RasterObj_Base obj2 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3, false, false, this);
            m_rc.connect(obj1, obj2, ImageSubType.TW_Rohr, Medium.TWK, 0);
            //------------------------
            //Warmwasser
            //------------------------
            obj1 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 2, false, false, this);
            // Hot water repeats the pattern on row 2 instead of 3. The variables obj1 and obj2 are
            // reused for each pipe pair.
            obj2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2, false, false, this);
            m_rc.connect(obj1, obj2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            //------------------------
            //Zirkulations
            //------------------------
            obj1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 1, false, false, this);
            obj2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1, false, false, this);
            m_rc.connect(obj1, obj2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
        }
        /// <summary>
        /// Layout for Inliner and UseCircTWW_IL: the same floor line and three pipes as AS1, with
        /// the same minimum widths, but every row number is increased by o.
        /// </summary>
        private void AS2()
        {
            //------------------------
            // Mindestbreite setzen
            //------------------------
            setQuderMinWidths(3, 3, 2);

            //------------------------
            // Es soll nur die Breite 
            // ermittelt werden
            //------------------------
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return;

            //------------------------
            // Rasteraufbau	
            //------------------------																																		
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            //------------------------
            // Obere Zeilen
            //------------------------
            Q_RasterObj_Base obj1, obj2;
            //------------------------
            //Kalte Trinkwasser
            //------------------------
            int o = 1;//Auffüllung da 2 Zeilen Abstand wegen T-Umbrueche  in der einen
            // With o = 1 the cold pipe goes on row 4, hot water on row 3 and circulation on row 2,
            // so row 1 stays free. Per the note above, one of the lines needs two rows of spacing
            // for its T-branches.
            obj1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 3 + o, false, false, this);
            obj2 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3 + o, false, false, this);
            m_rc.connect(obj1, obj2, ImageSubType.TW_Rohr, Medium.TWK, 0);

            //------------------------
            //Warmwasser
            //------------------------
            obj1 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 2 + o, false, false, this);
            obj2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2 + o, false, false, this);
            m_rc.connect(obj1, obj2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            //------------------------
            //Zirkulations
            //------------------------
            obj1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 1 + o, false, false, this);
            // Last pipe pair: circulation on row 1 + o = 2.
            obj2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1 + o, false, false, this);
            m_rc.connect(obj1, obj2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
        }
    }
}
