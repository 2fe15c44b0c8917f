/*
 * Keeps one strand as an ordered list of floor handlers, one row per floor, each with two lists of
 * objects on either side of the strand's main start symbol. Floors are created from levels or from
 * XML, replaced by clones during drag and drop or copy actions, and after each change the raster
 * index is rebuilt so every object knows its row and column and the widest count per side is
 * known. setDrawLimits must be called before painting or hit testing, because both use the stored
 * clipping bounds. PaintStrand draws the rows and sets the label width that the label painters and
 * GetGoFromMousePosition later read. The stretch mode switches layout, width and hit testing
 * between a full, a minimal and a text-box view.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;


namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Handler for the strand collection
	/// Controls object drag and drop functionality
	/// Collects all objects in a list
	/// </summary>
	public class Handler_Strand : IDropReceiver, IReceiver_FloorData
    {
	    /// <summary>
	    /// Holds the floor list, the per-side maximum column counts and the strand's drawing
	    /// offsets.
	    /// </summary>
	    public StrandData                   m_Data;
        /// <summary>
        /// Static initializers run in textual order, so the derived sizes below must stay after
        /// these base sizes or they would read zero.
        /// </summary>
        public static readonly int          m_nRectHeight           =  24;
        public static readonly int          m_nRectWidth            =  24;
        public static readonly int          m_nFloorLabelWidth      =  60;
        public static readonly int          m_nRectDistanceHeight   =   5;
        public static readonly int          m_nRectDistanceWidth    =   5;

        public static readonly int          m_nWallWidth            = m_nRectWidth;
        public static readonly int          m_nLabelHeight          = m_nRectHeight;
        public static readonly int          m_nFloorLabelHeight     = m_nRectHeight;
        /// <summary>
        /// One row pitch: 24 + 5 = 29 pixels, used to step rows and to turn a mouse y into a row
        /// number.
        /// </summary>
        public static readonly int          m_nRectAndDistHeight    = m_nRectHeight + m_nRectDistanceHeight;
        /// <summary>
        /// One column pitch: 24 + 5 = 29 pixels, used for object placement and for column hit
        /// testing.
        /// </summary>
        public static readonly int          m_nRectAndDistWidth     = m_nRectWidth + m_nRectDistanceWidth;
	    /// <summary>
	    /// Clipping bounds set by setDrawLimits; nothing outside them is drawn, and the hit test
	    /// uses m_yMax.
	    /// </summary>
	    public int                          m_xMin;
        public int                          m_xMax;
        public int                          m_yMin;
        public int                          m_yMax;

	    Font                                m_font;
	    Modul                               m_Modul;
	    /// <summary>
	    /// Y just below the last floor row (m_yMin plus rows times 29); it decides where the lower
	    /// label goes and how clicks below the rows are read.
	    /// </summary>
	    int                                 m_nFloorCountHeight;
        StrectchMode                        m_StretchMode;
        /// <summary>
        /// Widths in pixels of the left and right text boxes in StretchText mode, derived from the
        /// raster counts in the constructor.
        /// </summary>
        int                                 m_nTextWidthLeft;
        int                                 m_nTextWidthRight;
        int                                 m_nTextWidthLeftRaster;
        int                                 m_nTextWidthRightRaster;
        int                                 m_nTextWidthAll;
        DlgWizard_Prop_Data_Base[]          m_dataPropArray;
        /// <summary>
        /// Number of rows scrolled off the top, added to the clicked row so the right floor is
        /// found.
        /// </summary>
        public int                          m_nScrollRow;
        public Cable                        m_objCable;
        /// <summary>
        /// Label and hit-test width for StretchNormal; it is set only by PaintStrand, so it is zero
        /// until the first paint.
        /// </summary>
        public int                          m_nLabelWidth;

        /// <summary>
        /// Text is centred and shortened with an ellipsis when it does not fit its box.
        /// </summary>
        static readonly TextFormatFlags     m_TextFormatFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis;

        IDropReceiver                       m_pParentForm;
        IReceiver_StrandData                m_DataReceiver;

		// ______________________________________________________
		// SetNonSerialized()
		// ______________________________________________________
		// Parametrierungselemtente in den Objekten restaurieren
		// ______________________________________________________
        public void SetNonSerialized(
            IReceiver_StrandData    DataReceiver,
            IDropReceiver           pParentForm)
        {
            // Both links must be set again before updateCopy or a forwarded drop is used, since
            // those calls go through them.
            m_DataReceiver = DataReceiver;
            m_pParentForm = pParentForm;
            
            foreach (Handler_Floor objFloor in this.m_Data.m_FloorList)
            {
                // Each floor is bound again to this strand, so floor notifications come back to
                // OnReceiveData here.
                objFloor.SetNonSerialized(this, m_pParentForm, GridType.Strand);
            }
        }

		// ______________________________________________________
        public StrectchMode StrectchMode
        {
            get { return m_StretchMode; }
            set { m_StretchMode = value; }
        }
		// ______________________________________________________
        public GridType GetHandlerGridType() 
        { 
            return GridType.Strand; 
        }
		// ______________________________________________________
        public Modul GetModul()
        {
            return m_Modul;
        }
		// ______________________________________________________
        public bool isEmpty()
        {
            // Sums the widest object counts of both sides as found by the last raster rebuild.
            int nMaxColBoth = m_Data.m_nMaxCol[0] + m_Data.m_nMaxCol[1];
            // The strand counts as empty unless more than two objects are counted in total; for
            // example, widths 1 and 1 give 2 - 2 = 0 and report empty.
            if (nMaxColBoth - 2 > 0)
            {
                return false;
            }
            return true;
        }

        // ______________________________________________________
        public Handler_Strand(
            IDropReceiver                   pParentForm, 
            IReceiver_StrandData            DataReceiver, 
            Cable                           objCable, 
            DlgWizard_Prop_Data_Base[]      dataPropArray)
        {
            m_Data              = new StrandData();
            m_pParentForm       = pParentForm;
            m_DataReceiver      = DataReceiver;
            m_Modul             = Modul.NONE;
            m_objCable          = objCable;
            m_dataPropArray     = dataPropArray;
            m_font              = new System.Drawing.Font("Microsoft Sans Serif", 10);
            m_StretchMode       = StrectchMode.StretchNormal;
            m_nTextWidthLeftRaster  = 4;
            m_nTextWidthRightRaster = 4;
            // With the 29-pixel pitch, each text box is 4 * 29 = 116 pixels wide.
            m_nTextWidthLeft        = m_nTextWidthLeftRaster * m_nRectAndDistWidth;
            m_nTextWidthRight       = m_nTextWidthRightRaster * m_nRectAndDistWidth;
            // The full text-mode width is 116 + 116 + 15 + 24 = 271 pixels: both boxes, three gaps
            // and the main start symbol.
            m_nTextWidthAll         =   m_nTextWidthLeft + m_nTextWidthRight +
                                        3 * m_nRectDistanceWidth + m_nRectWidth;
        }
		// ______________________________________________________
        public void OnReceiveCommand(
            Command cmd, 
            int     nData1,
            int     nData2)
        {
        }
		// ______________________________________________________
        public void OnReceiveDrop(
            GraphicObject_Base graphicObjectSender, 
            GraphicObject_Base graphicObjectReceiver)
        {
            // Drops are not handled here; the parent form gets both objects unchanged.
            m_pParentForm.OnReceiveDrop(graphicObjectSender, graphicObjectReceiver);
        }
		// ______________________________________________________
        public void OnReceiveData(FloorData data, bool bRedraw)
        {
        // nachdem Drop ausgeführt wurde, das entsprechende Floorhnadler-Objekt ausfindig machen und ersetzen
            if (data.m_waitCommand == Command.cmdRemoveAndCopy_Handler_Floor)
            {
                // The waiting command is cleared first, so the replacement runs once per drop.
                data.m_waitCommand = Command.cmdNone;
                for (int i = 0; i < m_Data.m_FloorList.Count; i++)
                {
                    // Compares references: the floor handler of the drop target is looked up in
                    // this strand's list.
                    if (m_Data.m_FloorList[i] == data.m_goWaitCmdGoDrop.m_floorHandler)
                    {
                        // The dragged floor is cloned and bound to this strand rather than moved,
                        // so the source strand keeps its own instance.
                        Handler_Floor objMyHandlerFloor = ((Handler_Floor)data.m_goWaitCmdGoDrag.m_floorHandler).createCloneObject(this, m_pParentForm, GridType.Strand);
                        m_Data.m_FloorList[i] = objMyHandlerFloor;
                        // Only the first matching floor is replaced.
                        break;
                    }
                }
            }

            /// Liste der Deckeneinbauten aufsteigend(Sort) und dann absteigend(Reverse) umsortieren (entfernt leere Plätze)
            /// nach dem Drag&Drop befinden sich evtl. zu weit rechts stehende Deckeneinbauten hinter den leeren Plätzen
            /// nur dadurch kann die Liste wieder komprimiert werden
            /// geschieht immer bei Änderung der Deckeneinbauten
            if (data != null)
            {
                // ArrayList.Sort needs the elements to be comparable with one another; sorting and
                // then reversing leaves each list in descending order.
                data.m_nCustomerObjectList[0].Sort();
                data.m_nCustomerObjectList[0].Reverse();

                data.m_nCustomerObjectList[1].Sort();
                data.m_nCustomerObjectList[1].Reverse();
            }

            // The list order may have changed, so row and column indexes and the side widths are
            // rebuilt before the receiver is told.
            ArrangeStarnds_BuildRasterIndex();
            updateCopy();
        }// end OnReceiveData

        // ______________________________________________________
        // copyToOneFloor
        // ______________________________________________________
        // es wird ein Handlerfloor-Objekt kopiert
        // das kopierte Handlerfloor-Objekt wird im Handlerfloor-Objekt der Liste an der entsprechenden Stelle
        // ersetzt (Objektliste ist dabei die Strang-Liste)
        public void copyToOneFloor(Handler_Floor hndlrFloorSource, int nHndlrFloorTargetIndex)
        {
            Handler_Floor targetHandlerFloor = null;
            // The clone is bound to this strand, so its later notifications arrive in
            // OnReceiveData here.
            targetHandlerFloor = hndlrFloorSource.createCloneObject(this, m_pParentForm, GridType.Strand);
            // The target index must already exist in the floor list; this replaces a floor and
            // never adds one.
            m_Data.m_FloorList[nHndlrFloorTargetIndex] = targetHandlerFloor;// kopiertes Handlerfloor-Objekt im Handlerfloor-Obejekt an der entsprechenden Stelle ersetzen

            if (targetHandlerFloor != null)
            {
                /// Liste der Deckeneinbauten aufsteigend(Sort) und dann absteigend(Reverse) umsortieren (entfernt leere Plätze)
                /// nach dem Drag&Drop befinden sich evtl. zu weit rechts stehende Deckeneinbauten hinter den leeren Plätzen
                /// nur dadurch kann die Liste wieder komprimiert werden
                /// geschieht immer bei Änderung/Zuweisung der Deckeneinbauten
                targetHandlerFloor.FloorData.m_nCustomerObjectList[0].Sort();
                targetHandlerFloor.FloorData.m_nCustomerObjectList[0].Reverse();

                targetHandlerFloor.FloorData.m_nCustomerObjectList[1].Sort();
                targetHandlerFloor.FloorData.m_nCustomerObjectList[1].Reverse();
            }

            // Only the raster is rebuilt; the data receiver is not notified here, and updateCopy
            // does that.
            ArrangeStarnds_BuildRasterIndex();
        }// end copyToOneFloor

        // ______________________________________________________
        // copyToAllFloors
        // ______________________________________________________
        // es wird das Handlerfloor-Objekt kopiert
        // das kopierte Handlerfloor-Objekt wird im Handlerfloor-Objekt der Liste an der entsprechenden Stelle
        // ersetzt (Objektliste ist dabei die Strang-Liste) und dies wird für alle Handlerfloor-Elemente durchgeführt
        public void copyToAllFloors(Handler_Floor hndlrFloorSource)
        {
            Handler_Floor targetHandlerFloor = null;
            for (int i = 0; i < m_Data.m_FloorList.Count; i++)
            {
                // A new clone is made for every floor so the floors never share one handler
                // instance; editing one floor then does not change the others.
                targetHandlerFloor = hndlrFloorSource.createCloneObject(this, m_pParentForm, GridType.Strand);
                m_Data.m_FloorList[i] = targetHandlerFloor;

                if (targetHandlerFloor != null)
                {
                    /// Liste der Deckeneinbauten aufsteigend(Sort) und dann absteigend(Reverse) umsortieren (entfernt leere Plätze)
                    /// nach dem Drag&Drop befinden sich evtl. zu weit rechts stehende Deckeneinbauten hinter den leeren Plätzen
                    /// nur dadurch kann die Liste wieder komprimiert werden
                    /// geschieht immer bei Änderung der Deckeneinbauten
                    targetHandlerFloor.FloorData.m_nCustomerObjectList[0].Sort();
                    targetHandlerFloor.FloorData.m_nCustomerObjectList[0].Reverse();

                    targetHandlerFloor.FloorData.m_nCustomerObjectList[1].Sort();
                    targetHandlerFloor.FloorData.m_nCustomerObjectList[1].Reverse();
                }
            }
            // The raster is rebuilt once after all floors are replaced; the receiver is not
            // notified here.
            ArrangeStarnds_BuildRasterIndex();
        }// end copyToAllFloors

        // _________________________________________________
        // copyFullStrand
        // _________________________________________________
        // kopiert den gesamten (alle) Strang mit allen Gechossen mit allen Deckeneinbauten
        // um im Stranghandler-Objekt Handler_Strand Sender-Objekt arbeiten zu können
        public void copyFullStrand(Handler_Strand handlerStrandCopyTo)
        {
            Handler_Floor targetHandlerFloor = null;
            for (int i = 0; i < m_Data.m_FloorList.Count; i++)
            {
                // The clones are bound to the target strand, so their notifications go to it and
                // not to this one.
                targetHandlerFloor = ((Handler_Floor)m_Data.m_FloorList[i]).createCloneObject(handlerStrandCopyTo, m_pParentForm, GridType.Strand);
                // Writes by index, so the target strand must already hold at least as many floors
                // as this one.
                handlerStrandCopyTo.m_Data.m_FloorList[i] = targetHandlerFloor;
            }
            // The target's raster is rebuilt and its receiver notified; this strand itself is left
            // unchanged.
            handlerStrandCopyTo.ArrangeStarnds_BuildRasterIndex();
            handlerStrandCopyTo.updateCopy();
        }// end copyFullStrand

        // ______________________________________________________
        // copyFullFloor
        // ______________________________________________________
        // es wird das Handlerfloor-Objekt kopiert
        // um im Handlerfloor-Objekt der Liste an der entsprechenden Stelle
        public void copyFullFloor(int nFloorFrom, int nFloorTo)
        {
            Handler_Floor targetHandlerFloor = null;
            // Clones a floor within this strand; both indexes must exist, and the floor at
            // nFloorTo is replaced.
            targetHandlerFloor = ((Handler_Floor)m_Data.m_FloorList[nFloorFrom]).createCloneObject(this, m_pParentForm, GridType.Strand);
            m_Data.m_FloorList[nFloorTo] = targetHandlerFloor;
            ArrangeStarnds_BuildRasterIndex();
        }// end copyFullFloor

        // ______________________________________________________
        public void updateCopy()
        {
            // Sends the whole StrandData, not only the floor that changed.
            m_DataReceiver.OnReceiveData(m_Data);
        }// end updateCopy()

        // ______________________________________________________
        public void Init(Levels objLevels, Modul modul)
        {
            // The floors must exist before the raster index can be built from them.
            ArrangeStrands_Create(objLevels, modul);
            ArrangeStarnds_BuildRasterIndex();
        }// end Init

    // ______________________________________________________
        public void XMLInit(
            XmlDocument xmlDoc,
            XmlNode     xmlStrandModulNode,
            Levels      objLevels,
            Modul       modul,
            int         nStrandIndex)
        {
            // Floors are read from XML first, and the raster index is then built from them.
            XMLArrangeStrands_Create(xmlDoc, xmlStrandModulNode, objLevels, modul, nStrandIndex);
            ArrangeStarnds_BuildRasterIndex();
        }// end XMLInit

    // ______________________________________________________
        private void ArrangeStrands_Create(
            Levels  objLevels,
            Modul   modul)
        {
            Handler_Floor newHandlerFloor;

            foreach (Level level in objLevels.m_LevelList)
            {
                // One new floor per level, in level order, so row index and level order match.
                newHandlerFloor = new Handler_Floor(m_pParentForm, this, GridType.Strand, m_dataPropArray);
                // New floors get 2 as their second Init argument; floors read from XML get 4.
                newHandlerFloor.Init(modul, 2);
                m_Data.m_FloorList.Add(newHandlerFloor);
            }
        }// end ArrangeStrands_Create

        // ______________________________________________________
        private void XMLArrangeStrands_Create(
            XmlDocument xmlDoc,
            XmlNode     xmlStrandModulNode,
            Levels      objLevels,
            Modul       modul,
            int         nStrandIndex)
        {
            // Counts levels, because XML floors are matched by their position in the level list.
            int nIndex = 0;
            foreach (Level objLevel in objLevels.m_LevelList)
            {
                // Every child of the module node is scanned for every level, so a level with no
                // match adds no floor and several matches add several; the floor count can then
                // differ from the level count.
                foreach (XmlNode obj in xmlStrandModulNode)
                {
                    XmlNode xmlStrandPosNode = obj.SelectSingleNode("position");
                    // Both indexes are parsed with the application's shared culture.
                    int nNodeStrandIndex = Int32.Parse(xmlStrandPosNode.Attributes["strand_index"].Value, MyGlobals.g_CultureInfo);
                    int nNodeFloorIndex = Int32.Parse(xmlStrandPosNode.Attributes["floor_index"].Value, MyGlobals.g_CultureInfo);

                    if ((nNodeStrandIndex == nStrandIndex) && (nIndex == nNodeFloorIndex))
                    {
                        // Each floor is built in the shared global g_ClonedHandlerFloor, which
                        // keeps the last floor made once the loop ends.
                        MyGlobals.g_ClonedHandlerFloor = new Handler_Floor(m_pParentForm, this, GridType.Strand, m_dataPropArray);
                        // The floor's objects are loaded from the XML node before Init runs, and
                        // section values are applied after it.
                        MyGlobals.g_ClonedHandlerFloor.XML_AddCloneObjects(modul, xmlDoc, obj);
                        MyGlobals.g_ClonedHandlerFloor.Init(modul, 4);
                        MyGlobals.g_ClonedHandlerFloor.AddSectionValuesToImportedObjects();

                        m_Data.m_FloorList.Add(MyGlobals.g_ClonedHandlerFloor);
                    }
                }
                nIndex++;
            }
        }// end XMLArrangeStrands_Create

    // ______________________________________________________
        private void ArrangeStarnds_BuildRasterIndex()
        {
            FloorData floor;
            int nCount;
            int nRowIndex = 0;
            ArrayList objList;

            // The side widths are reset first, so removed objects do not leave old maxima behind.
            m_Data.m_nMaxCol[0] = 0;
            m_Data.m_nMaxCol[1] = 0;
            // The row count equals the number of floors.
            m_Data.m_nMaxRow    = m_Data.m_FloorList.Count;
            
            foreach (Handler_Floor objHandlerFloor in m_Data.m_FloorList)
            {
                floor = objHandlerFloor.FloorData;
                for (int nIndex = 0; nIndex < 2; nIndex++)
                {
                    objList = floor.m_nCustomerObjectList[nIndex];
                    nCount = 0;
                    foreach (GraphicObject_Base go in objList)
                    {
                        // Every object in a floor gets that floor's row index.
                        go.Row.Index = nRowIndex;
                        // Column indexes count from 0 in list order, separately for each side.
                        go.Column.Index = nCount++;
                    }

                    // Keeps the largest count per side over all floors; for example, floors with
                    // 2, 0 and 3 objects on one side give 3.
                    if (nCount > m_Data.m_nMaxCol[nIndex])
                    {
                        m_Data.m_nMaxCol[nIndex] = nCount;
                    }
                }
                // Rows count floors in list order, starting at 0.
                nRowIndex++;
            }
        }// end ArrangeStarnds_BuildRasterIndex

    // ______________________________________________________
        public void setDrawLimits(
            int xMin, 
            int xMax, 
            int yMin, 
            int yMax, 
            int nFloorCount,
            int nScrollRow)
        {
            m_xMin = xMin;
            m_xMax = xMax;
            m_yMin = yMin;
            m_yMax = yMax;
            // For example, with yMin 40 and 3 floors, the rows end at 40 + 3 * 29 = 127.
            m_nFloorCountHeight = m_yMin + nFloorCount * m_nRectAndDistHeight;
            m_nScrollRow = nScrollRow;
        }// end 
    // ______________________________________________________
        public int GetRasterCount()
        {
            // Both side widths plus one column for the main start symbol.
            return (m_Data.m_nMaxCol[0] + m_Data.m_nMaxCol[1] + 1);
        }

    // ______________________________________________________
        public bool IsVisible(
            )
        {
            int xOffSet = m_Data.m_nWidthOffSet;
            int cx = GetMaxWidth();
            // The strand is visible when any part of its width overlaps the range from m_xMin to
            // m_xMax.
            if ((xOffSet + cx < m_xMin) || (xOffSet > m_xMax))
            {
                return false;
            }
            return true;
        }// end IsVisible()

    // ______________________________________________________
        public int GetMaxWidth()
        {
            int nMaxWidth = 0;

            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:
                    // For example, side widths 2 and 3 give (2 + 3 + 1) * 29 = 174 pixels.
                    nMaxWidth = (m_Data.m_nMaxCol[0] + m_Data.m_nMaxCol[1] + 1) * m_nRectAndDistWidth;
                    break;
                case StrectchMode.StretchMin:
                    // Only the main start column is shown in this mode.
                    nMaxWidth = m_nRectAndDistWidth;
                    break;
                case StrectchMode.StretchText:
                    nMaxWidth = m_nTextWidthAll;
                    break;
            }

            return nMaxWidth;
        }// end GetMaxWidth()

        // ______________________________________________________
        public void PaintStrandLabelUp(
            ref PaintEventArgs e,
            string strLabel)
        {
            int nWidth;
            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:
                    // Uses the width set by the last PaintStrand call, so PaintStrand has to run
                    // first.
                    nWidth = m_nLabelWidth;
                    break;
                case StrectchMode.StretchMin:
                    nWidth = m_nRectWidth;
                    break;
                case StrectchMode.StretchText:
                    nWidth = m_nTextWidthAll - m_nRectDistanceWidth;
                    break;
                default:
                    nWidth = m_nLabelWidth;
                    break;
            }

            int nX = m_Data.m_nWidthOffSet;
            // The label sits one label height plus a gap above the clipping top.
            int nY = m_yMin - m_nLabelHeight - m_nRectDistanceHeight;
            // When the strand starts at or left of the clip edge, the label is narrowed by the
            // hidden amount and moved to just right of the floor label column, at 60 + 5 = 65.
            if (nX <= m_xMin)
            {
                nWidth -=  m_xMin - nX;
                nX = m_nFloorLabelWidth + m_nRectDistanceWidth;
            }

            SolidBrush brushWindow = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(brushWindow, nX, nY, nWidth, m_nLabelHeight);
            e.Graphics.DrawRectangle(Pens.Black, nX, nY, nWidth, m_nLabelHeight);
            // The text is skipped when clipping leaves no width.
            if (nWidth > 0)
            {
                // Shows the label of the cable given to the constructor, not the strStrand
                // argument.
                TextRenderer.DrawText(e.Graphics, m_objCable.m_objCableData.m_strCableLabel, m_font, new Rectangle(nX, nY + 3, nWidth, m_nLabelHeight), SystemColors.ControlText, m_TextFormatFlags);
            }
            // The brush is made for each call and disposed here; Pens.Black is shared and is not
            // disposed.
            brushWindow.Dispose();
        }// end PaintStrandLabel()

    // ______________________________________________________
        public void PaintStrandLabelDown(
            ref PaintEventArgs e)
        {
            int nWidth;
            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:
                    nWidth = m_nLabelWidth;
                    break;
                case StrectchMode.StretchMin:
                    nWidth = m_nRectWidth;
                    break;
                case StrectchMode.StretchText:
                    nWidth = m_nTextWidthAll - m_nRectDistanceWidth;
                    break;
                default:
                    nWidth = m_nLabelWidth;
                    break;
            }

            int nY;
            int nX = m_Data.m_nWidthOffSet;


            if (nX <= m_xMin)
            {
                nWidth -= m_xMin - nX;
                nX = m_nFloorLabelWidth + m_nRectDistanceWidth;
            }
            // The lower label follows the last floor row, or sits at m_yMax when the rows reach
            // past the visible area.
            if (m_nFloorCountHeight < m_yMax)
            {
                nY = m_nFloorCountHeight;
            }
            else
            {
                nY = m_yMax;
            }


            SolidBrush brushWindow = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(brushWindow, nX, nY, nWidth, m_nLabelHeight);
            e.Graphics.DrawRectangle(Pens.Black, nX, nY, nWidth, m_nLabelHeight);
            brushWindow.Dispose();
        }// end PaintStrandLabel()

    // ______________________________________________________
        public void PaintStrand(
            ref PaintEventArgs e)
        {
            int nX = m_Data.m_nWidthOffSet;
            // Rows start one label height plus a gap below the strand's vertical offset, leaving
            // room for the upper label.
            int nY = m_Data.m_nHeightOffSet;
            nY += m_nLabelHeight + m_nRectDistanceHeight;

            int nCount;
            int nStrangLeftWidth = m_Data.m_nMaxCol[0] * m_nRectAndDistWidth;
            int nStrangRightWidth = m_Data.m_nMaxCol[1] * m_nRectAndDistWidth;
            // Side widths are in column pitches, plus the main start symbol; for example, side
            // widths 1 and 2 give 29 + 58 + 24 = 111.
            m_nLabelWidth = nStrangLeftWidth + nStrangRightWidth + m_nRectWidth;

            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:

                    // y-Graph-Koordinaten erhöhen, x zurücksetzen
                    foreach (Handler_Floor objHandlerFloor in m_Data.m_FloorList)
                    {
                        FloorData floor = objHandlerFloor.FloorData;

                        // Deckeneinbauten rechts
                        int nIndexRight = 1;
                        
                        nCount = floor.m_nCustomerObjectList[nIndexRight].Count;
                        if (nCount > 0)
                        {
                            // The objects of list 1 are aligned to the right, so the last one sits
                            // just left of the main start; for example, with a width of 3 and 1
                            // object, it starts 2 * 29 = 58 pixels in.
                            nX = m_Data.m_nWidthOffSet + (m_Data.m_nMaxCol[nIndexRight] - nCount) * m_nRectAndDistWidth;
                            foreach (GraphicObject_Base go in floor.m_nCustomerObjectList[nIndexRight])
                            {
                                // Objects outside the clipping bounds are skipped, and their
                                // stored location is not updated.
                                if (nX >= m_xMin && nX <= m_xMax &&
                                    nY >= m_yMin && nY < m_yMax)
                                {
                                    e.Graphics.DrawImage(
                                        MyGlobals.g_Bitmap[go.GetImageIndex()],
                                        nX, nY);
                                    // The drawn position is stored on the object for later use.
                                    go.SetStrandLocation(nX, nY);
                                }
                                nX += m_nRectAndDistWidth;
                            }
                        }

                    // Stranganfang
                        nX = nStrangRightWidth + m_Data.m_nWidthOffSet;
                        if (nX >= m_xMin && nX <= m_xMax &&
                            nY >= m_yMin && nY < m_yMax)
                        {
                            e.Graphics.DrawImage(
                                MyGlobals.g_Bitmap[floor.m_goMainStart.GetImageIndex()],
                                nX, nY);
                            floor.m_goMainStart.SetStrandLocation(nX, nY);
                        }

                    // Deckeneinbauten links
                        int nIndexLeft = 0;
                        
                        nCount = floor.m_nCustomerObjectList[nIndexLeft].Count;
                        if (nCount > 0)
                        {
                            // List 0 is drawn from its far end back toward the main start, so its
                            // first element is the farthest right and its last sits one pitch
                            // right of the main start.
                            nX += nCount * m_nRectAndDistWidth;
                            foreach (GraphicObject_Base go in floor.m_nCustomerObjectList[nIndexLeft])
                            {
                                if (nX >= m_xMin && nX <= m_xMax &&
                                    nY >= m_yMin && nY < m_yMax)
                                {
                                    e.Graphics.DrawImage(
                                        MyGlobals.g_Bitmap[go.GetImageIndex()],
                                        nX, nY);
                                    go.SetStrandLocation(nX, nY);
                                }
                                nX -= m_nRectAndDistWidth;
                            }
                        }

                        // Moves to the next floor row even if this row was clipped.
                        nY += m_nRectAndDistHeight;
                    }// end foreach
                    break;

                case StrectchMode.StretchMin:
                    // y-Graph-Koordinaten erhöhen, x zurücksetzen
                    foreach (Handler_Floor objHandlerFloor in m_Data.m_FloorList)
                    {
                        FloorData floor = objHandlerFloor.FloorData;

                        // Stranganfang
                        nX = m_Data.m_nWidthOffSet;
                        if (nX >= m_xMin && nX <= m_xMax && nY >= m_yMin && nY < m_yMax)
                        {
                            e.Graphics.DrawImage(MyGlobals.g_Bitmap[floor.m_goMainStart.GetImageIndex()], nX, nY);
                            floor.m_goMainStart.SetStrandLocation(nX, nY);
                        }
                        nY += m_nRectAndDistHeight;
                    }// end foreach
                    break;


                // erweiterter Grid mit Raum, Decke
                case StrectchMode.StretchText:
                    SolidBrush brushWindow = new SolidBrush(Color.White);
                    int nRectWidth = 0;
                    
                    // y-Graph-Koordinaten erhöhen, x zurücksetzen
                    foreach (Handler_Floor objHandlerFloor in m_Data.m_FloorList)
                    {
                        FloorData floor = objHandlerFloor.FloorData;

                        nX = m_Data.m_nWidthOffSet;
                        // Only the vertical clip is checked for the whole row; the horizontal clip
                        // is handled for each box.
                        if (nY >= m_yMin && nY < m_yMax)
                        {
                        // TextFeld links
                            if (nX < m_xMin)
                            {
                                nRectWidth = m_nTextWidthLeft - (m_xMin - nX);
                                nX = m_xMin;
                            }
                            else
                            {
                                nRectWidth = m_nTextWidthLeft;
                            }
                            // A box scrolled fully out of view is not drawn.
                            if (nRectWidth > 0)
                            {
                                e.Graphics.FillRectangle(brushWindow, nX, nY, nRectWidth, m_nRectHeight);
                                e.Graphics.DrawRectangle(Pens.Black, nX, nY, nRectWidth, m_nRectHeight);
                                TextRenderer.DrawText(e.Graphics, floor.m_strRoomTextLeft, m_font, new Rectangle(nX, nY + 3, nRectWidth, m_nRectHeight), SystemColors.ControlText, m_TextFormatFlags);
                            
                            }
                            nX += nRectWidth + m_nRectDistanceWidth;

                            // The main start is drawn only when it starts right of the clip edge.
                            if (nX > m_xMin)
                            {
                                e.Graphics.DrawImage(MyGlobals.g_Bitmap[floor.m_goMainStart.GetImageIndex()], nX, nY);
                                floor.m_goMainStart.SetStrandLocation(nX, nY);
                            }
                            // The right box starts one column pitch after the main start column.
                            nX += m_nRectAndDistWidth;

                        // TextFeld rechts
                            if (nX < m_xMin)
                            {
                                nRectWidth = m_nTextWidthRight - (m_xMin - nX);
                                nX = m_xMin;
                            }
                            else
                            {
                                nRectWidth = m_nTextWidthRight;
                            }
                            e.Graphics.FillRectangle(brushWindow, nX, nY, nRectWidth, m_nRectHeight);
                            e.Graphics.DrawRectangle(Pens.Black, nX, nY, nRectWidth, m_nRectHeight);
                            TextRenderer.DrawText(e.Graphics, floor.m_strRoomTextRight, m_font, new Rectangle(nX, nY + 3, nRectWidth, m_nRectHeight), SystemColors.ControlText, m_TextFormatFlags);
                        }
                        nY += m_nRectAndDistHeight;
                    }// end foreach
                    brushWindow.Dispose();
                    break;

                default:
                    break;
            }

        }// end PaintStrand()

    // ______________________________________________________
        public int  GetStrandCollectionRasterCountX()
        {
            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:
                    // Both side widths, one column for the main start and one more column.
                    return m_Data.m_nMaxCol[0] + m_Data.m_nMaxCol[1] + 2;
                case StrectchMode.StretchMin:
                    return 2;
                case StrectchMode.StretchText:
                    // 4 + 4 + 1 = 9 raster columns: both text boxes and the main start column.
                    return m_nTextWidthLeftRaster + m_nTextWidthRightRaster + 1;
                default:
                    return 0;
            }
        }// end

    // ______________________________________________________
        public GraphicObject_Base GetGoFromMousePosition(
                                        int                 X, 
                                        int                 Y, 
                                        int                 xOffSet, 
                                        int                 yOffSet, 
                                        out string          InfoText,
                                        ref HitStatus       hitStatus,
                                        ref Handler_Floor   hndlrFloor)
        {
            // Turns the mouse position into strand-local coordinates, with y measured from the top
            // of the first floor row.
            int nPX = X - xOffSet;
            int nPY = Y - yOffSet - m_nLabelHeight - m_nRectDistanceHeight;
            int nColNumber = 0;
            int nRowNumber = 0;

            int nWidth;
            // Uses the same widths as the label painters, so in StretchNormal it needs a prior
            // PaintStrand.
            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:
                    nWidth = m_nLabelWidth;
                    break;
                case StrectchMode.StretchMin:
                    nWidth = m_nRectWidth;
                    break;
                case StrectchMode.StretchText:
                    nWidth = m_nTextWidthAll - m_nRectDistanceWidth;
                    break;
                default:
                    nWidth = m_nLabelWidth;
                    break;
            }
            // A click left of the strand or past its width hits nothing.
            if (nPX < 0 || nPX > nWidth)
            {
                hitStatus = HitStatus.hitNone;
                InfoText = "OUT WIDTH";
                return null;
            }

            int nHeight = m_Data.m_FloorList.Count * m_nRectAndDistHeight;
            // A click above the first row is on the upper label.
            if (nPY < 0)
            {
                hitStatus = HitStatus.hitLabelUp;
                InfoText = "LABEL UP";
                return null;
            }
            // When all rows fit above the clip bottom, the label-height band just below the rows
            // is the lower label, and anything below that hits nothing.
            if (m_nFloorCountHeight < m_yMax)
            {
                if (nPY > nHeight && nPY < nHeight + m_nLabelHeight)
                {
                    hitStatus = HitStatus.hitLabelDown;
                    InfoText = "LABEL DOWN";
                    return null;
                }

                if (nPY > nHeight)
                {
                    hitStatus = HitStatus.hitNone;
                    InfoText = "OUT HEIGHT";
                    return null;
                }
            }
            else
            {
                // When the rows reach past the visible area, the lower label is at the bottom of
                // the view, so clicks in that last part count as the lower label.
                if (nPY > m_yMax - m_nLabelHeight - m_nRectAndDistHeight)
                {
                    hitStatus = HitStatus.hitLabelDown;
                    InfoText = "LABEL DOWN2";
                    return null;
                }
            }

            // Row number counts from 1. Within each 29-pixel pitch, the last 5 pixels are the gap:
            // nPY 26 gives row 1 and 29 - 26 = 3 < 5, a gap, while nPY 10 gives row 1 and 19, a
            // hit. nPY 0 gives row 0 and also counts as a gap.
            nRowNumber = (int)Math.Ceiling((double)nPY / (double)m_nRectAndDistHeight);
            if (((int)nRowNumber) * m_nRectAndDistHeight - nPY < m_nRectDistanceHeight)
            {
                hitStatus = HitStatus.hitSpace;
                InfoText = "SPACE HEIGHT";
                return null;
            }

            // Converted to a zero-based index and shifted by the scroll offset, then checked
            // against the floor count.
            nRowNumber = nRowNumber - 1 + m_nScrollRow;
            if (nRowNumber >= m_Data.m_FloorList.Count)
            {
                hitStatus = HitStatus.hitNone;
                InfoText = "OUT HEIGHT";
                return null;
            }
            // The floor is returned through the ref parameter even when no object is hit.
            hndlrFloor = (Handler_Floor)m_Data.m_FloorList[nRowNumber];
            FloorData floor = hndlrFloor.FloorData;

            InfoText = "ColNr=" + nColNumber.ToString() + " RowNr=" + nRowNumber.ToString();

            switch (m_StretchMode)
            {
                case StrectchMode.StretchNormal:

                    // Columns are found the same way as rows, with the last 5 pixels of each pitch
                    // as the gap.
                    nColNumber = (int)Math.Ceiling((double)nPX / (double)m_nRectAndDistWidth);
                    if (((int)nColNumber) * m_nRectAndDistWidth - nPX < m_nRectDistanceWidth)
                    {
                        hitStatus = HitStatus.hitSpace;
                        InfoText = "SPACE WIDTH";
                        return null;
                    }
                    nColNumber--;
                    int nMaxColRightIndex = m_Data.m_nMaxCol[1];
                    // The column after the widest list 1 is the main start, matching PaintStrand.
                    if (nColNumber == nMaxColRightIndex)
                    {
                        hitStatus = HitStatus.hitStrand;
                        return floor.m_goMainStart;
                    }
                    else if (nColNumber < nMaxColRightIndex)
                    {
                        int nCount = floor.m_nCustomerObjectList[1].Count;
                        // Maps the column back to list 1, whose objects are aligned to the right;
                        // for example, width 2 and 1 object: nPX 40 gives column 1, index 1 - (2 -
                        // 1) = 0, the only object, while nPX 10 gives column 0, index -1, a miss.
                        int nNegativIndex = nColNumber - (nMaxColRightIndex - nCount);
                        if (nNegativIndex >= 0)
                        {
                            hitStatus = HitStatus.hitObject;
                            return (GraphicObject_Base)floor.m_nCustomerObjectList[1][nNegativIndex];
                        }
                        hitStatus = HitStatus.hitOut;
                    }
                    else
                    // nColNumber > nMaxColRightIndex
                    {
                        int nCount = floor.m_nCustomerObjectList[0].Count;
                        int nPositivIndex = nColNumber - nMaxColRightIndex - 1;
                        if (nPositivIndex < nCount)
                        {
                            hitStatus = HitStatus.hitObject;
                            // List 0 is drawn in reverse, so the first column right of the main
                            // start is the list's last element.
                            return (GraphicObject_Base)floor.m_nCustomerObjectList[0][nCount - nPositivIndex - 1];
                        }
                        hitStatus = HitStatus.hitOut;
                    }
                    return null;

                case StrectchMode.StretchMin:
                    hitStatus = HitStatus.hitStrand;
                    return floor.m_goMainStart;

                case StrectchMode.StretchText:
                    // Left box ends at 116 + 5 = 121; the right box begins after 116 + 29 + 5 =
                    // 150; clicks in between hit the main start.
                    if (nPX < m_nTextWidthLeft + m_nRectDistanceWidth)
                    {
                        hitStatus = HitStatus.hitTextLeft;
                        return null;
                    }
                    else if (nPX > m_nTextWidthLeft + m_nRectAndDistWidth + m_nRectDistanceWidth)
                    {
                        hitStatus = HitStatus.hitTextRight;
                        return null;
                    }
                    else
                    {
                        hitStatus = HitStatus.hitStrand;
                        return floor.m_goMainStart;
                    }

                default:
                    return null;
            }
        }// End of GetGoFromMousePosition

    // ______________________________________________________
        public void RegisterDragDropHandler(FloorData data, IDropReceiver dragDropHandler, bool bRedraw)
        {
        }// end of RegisterDragDropHandler
    }// end class Handler_Strand
}// end namespace
