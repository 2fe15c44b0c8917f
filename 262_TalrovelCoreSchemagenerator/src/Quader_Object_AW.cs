/*
 * Builds the raster of a waste-water (AWS) object module. It places a consumer symbol taken from
 * the global symbol table and, in the full layout, adds an edge-to-edge waste-water pipe with a
 * 45-degree branch to that consumer. SetPropData must run before Assemble, which reads
 * m_bOnlyConnection and m_Allocation from the stored data. In only-connection mode, AS0 places
 * just the consumer above the floor line. Otherwise allocTop runs AS1(0) and allocBottom runs
 * AS1(1); any other allocation makes Assemble return false without building a raster.
 */
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Object_AW : Quader_Object
    {
        //----------------------------
        // Lokale Variable
        //----------------------------
        /// <summary>
        /// Propertydaten der Objekte
        /// </summary>
        DlgWizard_PropAW_Data m_propDataAW;

        /// <summary>
        ///Konstruktor Quader_Object
        /// </summary>
        /// <param name="prevQuader">Der Vorgänger zum Verketten</param>
        /// <param name="bLast">Liegt das Modul am Ende des aktuellen Pfades</param>
        /// <param name="iconType">Der Icontyp des Objektes</param>
        /// <param name="location">Die Lage des Objektes (rechts,links)</param>
        /// <param name="lastMediumFlag">Das letzte Medium des Objektes</param>
        public Quader_Object_AW(Quader_Base prevQuader, bool bLast, ImageType iconType, ObjectLocation location, int lastMediumFlag)
            : base(prevQuader, bLast, iconType, location, lastMediumFlag)
        {

		}
        /// <summary>
        /// The cast throws InvalidCastException unless the data is DlgWizard_PropAW_Data; Assemble
        /// relies on this field afterwards.
        /// </summary>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            //------------------------
            // Variable zuordnen
            //------------------------
            m_propDataAW = (DlgWizard_PropAW_Data)data;

        }

        public override bool Assemble()
        {
            //------------------------
            // PropData fehlt noch
            //------------------------
        
            if (!TestAssemble()) return false;


            // Only-connection mode is checked first and takes precedence over the allocation
            // setting.
            if (m_propDataAW.m_bOnlyConnection)
            {
                AS0();
                return true;
            }

            switch (m_propDataAW.m_Allocation)
            {
                case Allocation.allocTop: AS1(0); return true;
                case Allocation.allocBottom: AS1(1); return true;
                default: return false;
            }
        }
        /// <summary>
        /// Nur ein Ausgang
        /// </summary>
        private void AS0()
        {
            // The icon type, cast to int, indexes the global symbol table. Connection 0 supplies
            // the consumer's inlet column (PosX and index) and its height. If it is null, only the
            // floor line is placed. The symbol's left and right space become the minimum widths.
            SymbolData sdata = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolData.SymbolConnection conIn = sdata.GetSymbolConnection(0);

            //------------------------
            // Mindestbreite setzen
            //------------------------
            setQuderMinWidths(sdata.m_nSpaceLeft,sdata.m_nSpaceRight, 2);

            //------------------------
            // Es soll nur die Breite 
            // ermittelt werden
            //------------------------
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return;

            //------------------------
            // Rasteraufbau	
            //	1 -  4 2  3        0
            //	1 -  4 2  3        1
            //	1 -  4 1  3        2
            //------------------------																																		
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            if (conIn != null)
                m_rc.setRaster_Consumer(m_iconType, Medium.AWS, 0, Angle.UNTEN, conIn.m_PosX, conIn.m_PosXIndex, true, PosY.posBottom, conIn.m_Height, true, m_sectionData1, this);

        }
        /// <summary>
        /// nMoveDown is both the row number and the selector of the vertical reference. A value of
        /// 0 puts the pipe on row 0 with PosY.posBottom, and 1 puts it on row 1 with PosY.posPrev.
        /// Assemble passes only these two values.
        /// </summary>
        private void AS1(int nMoveDown)
        {
			PosY posy;
			if (nMoveDown == 1)
				posy = PosY.posPrev;
			else
				posy = PosY.posBottom;

			//------------------------
            // SymbolInfo und 
            // Symbolverbindungen ermitteln
            //------------------------
            SymbolData sdata = MyGlobals.g_SymbolData[(int)m_iconType];
            SymbolData.SymbolConnection conIn = sdata.GetSymbolConnection(0);

            //------------------------
            // Mindestbreite setzen
            //------------------------
			setQuderMinWidths(sdata.m_nSpaceLeft,sdata.m_nSpaceRight, 2);

            //------------------------
            // Es soll nur die Breite 
            // ermittelt werden
            //------------------------
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return;

            //------------------------
            // Rasteraufbau	
            //	1 -  4 2  3        0
            //	1 -  4 2  3        1
            //	1 -  4 1  3        2
            //------------------------																																		
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            Q_RasterObj_Base objt, objc, r, end;
            Angle anglet;
            // The branch angle is LINKS for right-side objects and RECHTS for every other
            // location.
            if (m_location == ObjectLocation.Right)
                anglet = Angle.LINKS;
            else
                anglet = Angle.RECHTS;

            //------------------------
            // Obere Zeile erzeugen
            //------------------------
            r = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, posy, nMoveDown, false, false, this);
            end = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.LINKS, PosX.posRightMax, 0, true, posy, nMoveDown, false, false, this);
            // After the swap, r is the right-edge interface and end the left-edge one for
            // left-side objects. For other locations, r stays on the left edge. The segment
            // starting at r is the one that carries m_sectionData2.
            if (m_location == ObjectLocation.Left)
            {
                Q_RasterObj_Base rr = r;
                r = end;
                end = rr;
            }

            if (conIn != null)
            {

                // The 45-degree branch sits in the consumer's inlet column on the same row as the
                // through pipe. It splits the pipe into a segment from r to the branch, which
                // carries m_sectionData2, and a plain segment on to end.
                objt = m_rc.setRaster_T(ImageSubType.AW_Abzweig45, Medium.AWS, 0, anglet, conIn.m_PosX, conIn.m_PosXIndex, true, posy, nMoveDown, false, this);
                m_rc.connectWithSection(r, objt, ImageSubType.AW_Rohr, Medium.AWS, 0, m_sectionData2);
                m_rc.connect(objt, end, ImageSubType.AW_Rohr, Medium.AWS, 0);

                //------------------------
                // Untere Zeile erzeugen
                //------------------------
                objc = m_rc.setRaster_Consumer(m_iconType, Medium.AWS, 0, Angle.UNTEN, conIn.m_PosX, conIn.m_PosXIndex, true, PosY.posBottom, conIn.m_Height, true, m_sectionData1, this);
                m_rc.connect(objt, objc, ImageSubType.AW_Rohr, Medium.AWS, 0);
            }
            else
            {
                // Without an inlet connection there is neither a branch nor a consumer; a single
                // pipe from r to end carries m_sectionData2.
                m_rc.connectWithSection(r, end, ImageSubType.AW_Rohr, Medium.AWS, 0, m_sectionData2);

            }

        }
    }
}
