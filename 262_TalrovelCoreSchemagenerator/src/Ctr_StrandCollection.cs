/*
 * Draws a riser schematic in which a toolbar, two scroll bars and a grid of floors (rows) and
 * risers (columns) separated by walls all share one layout pass. CalculateScrollBar turns the
 * scroll positions and the control size into pixel offsets on every strand, builds the visible
 * strand and wall lists and sets both scroll ranges. Paint and all hit testing read those lists,
 * so any change to data, size, scroll position or stretch mode must call it before Refresh. Every
 * mouse and drag handler goes through GetGoFromMousePosition, which returns the symbol under a
 * point plus a HitStatus and two index outputs, the second being a 1-based position in the visible
 * strand list. Symbol drops and toolbar commands go to the registered IDropReceiver, while floor
 * and strand copies and label edits act on the strand handlers directly.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

//-----------------------------------------------------------------------------
namespace Talrovel.Core.Schemagenerator
{
	public class Ctr_StrandCollection : System.Windows.Forms.UserControl , IReceiver_StrandCollectionData
	{
        public static GridType m_gridType = GridType.StrandCollection;
		
		/// <summary>
		/// Receives symbol drops and the insert and delete commands; it is null until
		/// RegisterDragDropHandler runs, so drops and toolbar commands need that call first.
		/// </summary>
		private IDropReceiver m_dragDropHandler;
		/// <summary>
		/// Current model; null until OnReceiveData, and while null the layout pass, painting and
		/// hit testing do nothing.
		/// </summary>
		private StrandCollectionData m_Data;
        
        private System.Windows.Forms.ToolTip m_myToolTip;
		
        /// <summary>
        /// Pixel metrics are copied once from the Handler_Strand statics in the constructor, so
        /// this instance keeps the values it saw at construction.
        /// </summary>
        private int m_nFloorLabelWidth;
        private int m_nRectWidthDistance;
        private int m_nRectHeightDistance;
        private int m_nRectAndDistWidth;
        private int m_nRectAndDistHeight;
        private int m_nRectWidth;
        private int m_nWallWidth;
        private int m_nLabelHeight;
        /// <summary>
        /// Walls whose left edge lies within the horizontal drawing limits, rebuilt by every
        /// CalculateScrollBar call.
        /// </summary>
        private ArrayList m_VisibleWallList;
        /// <summary>
        /// Strands that report IsVisible, in left-to-right layout order; hit testing reports a
        /// strand as its index here plus one, so every lookup subtracts one.
        /// </summary>
        private ArrayList m_VisibleStrandList;

        //BEGIN Scrolllogik
        private int m_nStrandCollectionRasterCountX;
        /// <summary>
        /// Together with the X count above, the total cells of the whole schematic in each
        /// direction, compared with the screen counts to size the scroll ranges.
        /// </summary>
        private int m_nStrandCollectionRasterCountY;
        /// <summary>
        /// Cells that fit on screen in each direction, recomputed from the control size on every
        /// layout pass.
        /// </summary>
        private int m_nScreenRasterCountX;
        private int m_nScreenRasterCountY;
        //END Scrolllogik

        //BEGIN testing Marker
        private GraphicObject_Base m_goMouseOnOld;
        //END testing Marker

        //BEGIN StretchMode
        #region enum Mouse
        private enum MouseEvents
        {
            /// <summary>
            /// Passed to MouseClickHandler to choose between stretch-mode cycling and the rename
            /// dialogs.
            /// </summary>
            ME_LeftDoubleClick,
            ME_RightClick,
            ME_LeftClick
        };
        #endregion
        //END StretchMode

        //BEGIN testing session30.12.2011
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBtnStretchNormal;
        private System.Windows.Forms.ToolStripButton TSBtnStretchMin;
        private System.Windows.Forms.ToolStripButton TSBtnStretchText;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsBtnInsert;
        private System.Windows.Forms.ToolStripButton tsBtnDelete;
		private System.ComponentModel.IContainer components;
        // END testing session
        
        //--------------------------------------------------------------------------------
        public class Wall
        {
            /// <summary>
            /// Wall geometry is read from Handler_Strand so walls line up with the strands' label
            /// cells and rows.
            /// </summary>
            public static readonly int m_nWallWidth = Handler_Strand.m_nWallWidth;
            public static readonly int m_nLabelHeight = Handler_Strand.m_nLabelHeight;
            public static readonly int m_nRectDistanceHeight = Handler_Strand.m_nRectDistanceHeight;

            /// <summary>
            /// Left edge of the wall in client pixels, already shifted by the horizontal scroll
            /// offset.
            /// </summary>
            int m_nWidthOffSet;
            int m_nHeightOffSet;

            /// <summary>
            /// Y just below the last floor row; the bottom label box is drawn here unless the
            /// visible area ends first.
            /// </summary>
            int m_nFloorCountHeight;

            /// <summary>
            /// Clip limits set by setDrawLimits; visibility tests and drawing positions depend on
            /// them, so setDrawLimits must run before isVisible or PaintWall.
            /// </summary>
            int m_xMin;
            int m_xMax;
            int m_yMin;
            int m_yMax;

            public Wall(int nWidthOffSet, int nHeightOffSet)
            {
                m_nWidthOffSet = nWidthOffSet;
                m_nHeightOffSet = nHeightOffSet;
            }

            /// <summary>
            /// Only the left edge is tested: a wall counts as visible when its x lies inclusively
            /// between xMin and xMax, even if its width reaches past xMax.
            /// </summary>
            public bool isVisible()
            {
                int X = m_nWidthOffSet;

                if (X < m_xMin || X > m_xMax)
                    return false;

                return true;
            }

            /// <summary>
            /// Strict bounds, so a point exactly on either edge is not a hit; only X is checked, so
            /// a wall is hit at any height.
            /// </summary>
            public bool isHit(int X)
            {                
                if (X > m_nWidthOffSet && X < m_nWidthOffSet + m_nWallWidth)
                    return true;

                return false;
            }

            public void setDrawLimits (int xMin, int xMax, int yMin, int yMax, int nFloorCount)
            {
                m_xMin = xMin;
                m_xMax = xMax;
                m_yMin = yMin;
                m_yMax = yMax;
                // Example: yMin 70, four floors and a row pitch of 25 give 170.
                m_nFloorCountHeight = m_yMin + nFloorCount * Handler_Strand.m_nRectAndDistHeight;
            }

            public void PaintWall(ref System.Windows.Forms.PaintEventArgs e)
            {
                int nWidthOffset = m_nWidthOffSet;
                // The top label box sits one label height plus one row gap above the first grid
                // row.
                int nHeightOffset = m_yMin - m_nLabelHeight - m_nRectDistanceHeight;
                
				
				// Same inclusive test as isVisible; a wall outside the horizontal limits draws
				// nothing at all.
				if (nWidthOffset < m_xMin || nWidthOffset > m_xMax)
					return;
				
                //BEGIN schraffiert
				HatchBrush myBrush = new HatchBrush( HatchStyle.HorizontalBrick, Color.White, Color.IndianRed );
				//END schraffiert
				
				SolidBrush mySolidBrush = new SolidBrush( Color.White );
				
				// White box with a black outline for the wall's top label cell.
				e.Graphics.FillRectangle( mySolidBrush, nWidthOffset, nHeightOffset, m_nWallWidth, Handler_Strand.m_nLabelHeight );
				e.Graphics.DrawRectangle( Pens.Black, nWidthOffset, nHeightOffset, m_nWallWidth, Handler_Strand.m_nLabelHeight );
				
                // Move down to the first grid row, where the hatched body starts.
                nHeightOffset += Handler_Strand.m_nLabelHeight + Handler_Strand.m_nRectDistanceHeight;

                int yMax;
                // Clamp to whichever comes first, the end of the floor rows or the last whole
                // visible row; with 170 and 275 the bottom box starts at 170.
                if (m_nFloorCountHeight < m_yMax)
                    yMax = m_nFloorCountHeight;
                else
                    yMax = m_yMax;
                
                e.Graphics.FillRectangle(myBrush, nWidthOffset, nHeightOffset, m_nWallWidth, yMax-(2*Handler_Strand.m_nRectAndDistHeight));
				e.Graphics.DrawRectangle( Pens.Black, nWidthOffset, nHeightOffset, m_nWallWidth, yMax-(2*Handler_Strand.m_nRectAndDistHeight) );

                // The bottom label box starts at the clamped yMax, mirroring the top box.
                e.Graphics.FillRectangle(mySolidBrush, nWidthOffset, yMax, m_nWallWidth, Handler_Strand.m_nLabelHeight);
                e.Graphics.DrawRectangle(Pens.Black, nWidthOffset, yMax, m_nWallWidth, Handler_Strand.m_nLabelHeight);
                myBrush.Dispose();
                mySolidBrush.Dispose();
            }
		}
        //--------------------------------------------------------------------------------
		#region Public Methods
		
		public Ctr_StrandCollection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // No layout exists yet; CalculateScrollBar, Paint and hit testing skip their work
            // while this is null.
            m_Data = null;

			// our own tooltip object
            m_myToolTip = new ToolTip();
			m_myToolTip.IsBalloon = false;
			// ShowAlways keeps the tooltip showing even when the form holding the control is not
			// active.
			m_myToolTip.ShowAlways = true; 

            m_goMouseOnOld = null;
		
            m_nFloorLabelWidth = Handler_Strand.m_nFloorLabelWidth;
			m_nRectWidthDistance = Handler_Strand.m_nRectDistanceWidth;
            m_nRectHeightDistance = Handler_Strand.m_nRectDistanceHeight;
            m_nRectAndDistWidth = Handler_Strand.m_nRectAndDistWidth;
            m_nRectWidth = Handler_Strand.m_nRectWidth;
            m_nWallWidth = Handler_Strand.m_nWallWidth;
            m_nRectAndDistHeight = Handler_Strand.m_nRectAndDistHeight;
			// Uses the floor label height; CalculateScrollBar places the first grid row below it.
			m_nLabelHeight = Handler_Strand.m_nFloorLabelHeight;

            // Both lists are filled only by CalculateScrollBar.
            m_VisibleStrandList = new ArrayList();
            m_VisibleWallList = new ArrayList();
		}
		
        //--------------------------------------------------------------------------------
		private void Ctr_StrandCollection_MouseDown( object sender , System.Windows.Forms.MouseEventArgs e )
		{
            // do some drag and drop logic
			GraphicObject_Base goDown = null;
			
			// The right button opens the label or room-text dialogs through MouseClickHandler and
			// never starts a drag.
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				// here we should do the rightclick dialog
                MouseClickHandler(MouseEvents.ME_RightClick);
                return;
			} 
            
			// goDown is never set, so a press can only start a floor or strand copy drag; dragging
			// single symbols starts from MouseMove instead.
			DoDrag( goDown );
		}
        //--------------------------------------------------------------------------------
        void DoDrag(GraphicObject_Base go) 
		{
			// A symbol under the pointer is dragged as itself with its own DragEffect; without
			// one, the pointer position decides whether a floor copy or a strand copy starts.
			if(  go != null )
			{
				// dodragdrop for single go's, no copy but move
				this.DoDragDrop( go , go.DragEffect );
			}
			else
			{
				// find out, wether we have a drag of a floor or strand.
				Point p = this.PointToClient( Control.MousePosition );

				HitStatus hitStatus = HitStatus.hitNone;
				int nHitStatusData1 = 0;
				int nHitStatusData2 = 0;
                Handler_Floor dummy = null;
				
				// The returned symbol is not needed here; only the hit status and the two indices
				// decide which copy starts.
				GraphicObject_Base goMouseOn = GetGoFromMousePosition( p.X , p.Y , ref hitStatus , ref nHitStatusData1 , ref nHitStatusData2, ref dummy );
				
				if( hitStatus == HitStatus.hitFloor )
				{
					// copy whole floor
					DDCopyObject toCopy = new DDCopyObject(CopyType.copyFloor);
					// The floor index from the floor column is the copy source; DragOver and
					// DragDrop compare it with the floor under the drop point.
					toCopy.m_FloorNr = nHitStatusData1;
					
					// Offered only as a copy, so the source floor stays in place.
					DoDragDrop( toCopy , DragDropEffects.Copy );
				}
				else if ( hitStatus == HitStatus.hitLabelUp && nHitStatusData2 > 0 )
				{
                    Handler_Strand gogo = (Handler_Strand)m_VisibleStrandList[nHitStatusData2-1]; // fuer debugging
					// copy whole strand
					DDCopyObject toCopy = new DDCopyObject(CopyType.copyStrand);
					// hitStatusData2 is the 1-based position in m_VisibleStrandList, so the drop
					// side subtracts one; zero means no strand was found, and then no drag starts.
					toCopy.m_CableNr = nHitStatusData2;
					
					DoDragDrop( toCopy , DragDropEffects.Copy );
				}
			}
		}
        //--------------------------------------------------------------------------------
		private void Ctr_Floor_DragDrop( object sender , System.Windows.Forms.DragEventArgs e )
		{
			System.Drawing.Point p = this.PointToClient(new System.Drawing.Point(e.X , e.Y));

			HitStatus	hitStatus = HitStatus.hitNone;
			int			intCableNr = 0, intFloorNr = 0;
            Handler_Floor dummy = null;
			GraphicObject_Base goMouseOn = GetGoFromMousePosition( p.X, p.Y , ref hitStatus , ref intCableNr, ref intFloorNr, ref dummy );

			if( goMouseOn != null )
			{
                GraphicObject_Base goDragged;

				if( e.Data.GetDataPresent( typeof( GraphicObject_Object ) ) )
				{
					// got object go
					goDragged = (GraphicObject_Base)e.Data.GetData( typeof( GraphicObject_Object ) );
				}
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Knot_User)))
                {
					// got wire (knot) go
					goDragged = (GraphicObject_Base)e.Data.GetData( typeof( GraphicObject_Knot_User ) );
                }
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Angle_User)))
                {
					// got ground (angle) go
					goDragged = (GraphicObject_Base)e.Data.GetData( typeof( GraphicObject_Angle_User ) );
                }
				else
					return;
				
				if ( !goMouseOn.AllowDrop( goDragged ) )
					return;
				
				if( goDragged != goMouseOn )
				{
					// tell Handler_Strand of drop..
					m_dragDropHandler.OnReceiveDrop( goDragged , goMouseOn );
				}
			}
		}
        //--------------------------------------------------------------------------------
        public void RegisterDragDropHandler(StrandCollectionData data, IDropReceiver dragDropHandler, bool bRedraw)
        {
            // Stores the receiver before loading data, so drops arriving after this call have a
            // target.
            m_dragDropHandler = dragDropHandler;
            OnReceiveData(data, bRedraw);
        }
        //--------------------------------------------------------------------------------
		public void OnReceiveData( StrandCollectionData data , bool bRedraw )
		{
			m_Data = data;
            // Layout must be rebuilt before any paint, since strand offsets and visible lists come
            // from it; with bRedraw false the screen stays stale until the next Refresh.
            CalculateScrollBar();
            if (bRedraw)
            {
                this.Refresh();
            }
		}
        //--------------------------------------------------------------------------------
        public void ResetScrollBars()
        {
            // Only the values change; offsets move on the next CalculateScrollBar, for example
            // through OnReceiveData, and setting Value in code raises no Scroll event.
            hScrollBar1.Value = hScrollBar1.Minimum;
            vScrollBar1.Value = vScrollBar1.Minimum;
        }
        //--------------------------------------------------------------------------------
		private void Ctr_StrandCollection_Paint( object sender , System.Windows.Forms.PaintEventArgs e )
		{
			// Nothing is drawn without data or when no strand is visible, not even floor labels or
			// walls.
			if( m_Data != null )
			{
                if (m_VisibleStrandList.Count > 0)
                {
                    Handler_Strand visibleStrand = (Handler_Strand)m_VisibleStrandList[0];

                    // Draw floor label column
                    m_Data.m_objLevels.PaintFloorLabels(ref e);

                    // Draw walls
                    foreach (Wall wall in m_VisibleWallList)
                        wall.PaintWall(ref e);

                    string strLabel = "Label";
                    // Draw strands with their labels
                    foreach (Handler_Strand strand in m_VisibleStrandList)
                    {
                        // Strands are painted after the walls so they overlay them; each strand
                        // draws its column, then its top and bottom label cells.
                        strand.PaintStrand(ref e);
                        strand.PaintStrandLabelUp(ref e, strLabel);
                        strand.PaintStrandLabelDown(ref e);
                    }
                }
			}
		}
        //--------------------------------------------------------------------------------
		private GraphicObject_Base GetGoFromMousePosition( int X , int Y , ref HitStatus hitStatus , ref int hitStatusData1 , ref int hitStatusData2, ref Handler_Floor hndlrFloor )
		{
			// Hit test shared by all mouse and drag handlers. It returns the symbol under (X, Y)
			// or null and sets hitStatus, hitStatusData1 (floor or symbol index) and
			// hitStatusData2 (1-based visible strand position); these are written only on some
			// paths, so callers initialise them. As a side effect it moves the hover highlight, so
			// even drag-over tests redraw markers.
			GraphicObject_Base go = null;

            if (m_Data != null)
            {
                Handler_Strand hitStrand = null; // strand wo die Maus ist
                Handler_Strand visibleStrand1 = null; // strand mit wand davor wo die Maus sein koennte 
                Handler_Strand visibleStrand2 = null; // strand nach wand wo die Maus sein koennte

                int visibleStrandOffset=0;

                int width;
                string HELPERSTRING = "";

                //----
                int yMin = toolStrip1.Height + Handler_Strand.m_nLabelHeight + Handler_Strand.m_nRectDistanceHeight;
                //----
                if (m_VisibleStrandList.Count > 0)
                {
                    // The column walk starts with the first visible strand's left offset.
                    visibleStrand1 = (Handler_Strand)m_VisibleStrandList[0];
                    width = visibleStrand1.m_Data.m_nWidthOffSet;

                    // Wird die Labelspalte (Floor) getroffen?
                    if (X < m_nFloorLabelWidth)
                    {
                        // Floor column hit: rows are counted with two extra header rows beyond the
                        // floors, so hitStatusData1 works out to (Y + gap) / (floor label height +
                        // gap) - 2 + scroll row. With a pitch of 25, Y 60, three floors and no
                        // scroll: 65/25 = 2, nFlHit = 5 - 2 = 3, floor index 5 - 3 - 2 = 0.
                        int nFlMax = visibleStrand1.m_Data.m_FloorList.Count + 2;
                        int nFlHit = nFlMax - (Y + Handler_Strand.m_nRectDistanceHeight) / (Handler_Strand.m_nFloorLabelHeight + Handler_Strand.m_nRectDistanceHeight);
                        nFlHit = nFlHit - visibleStrand1.m_nScrollRow;
                        // Rows outside this range leave hitStatus at the value the caller passed
                        // in.
                        if (nFlHit >= 0 && nFlHit < nFlMax)
                        {
                            // Anything above the first grid row counts as the top header and row 0
                            // as the bottom header; neither sets a floor index.
                            if (Y < yMin)
                                hitStatus = HitStatus.hitFloorUp;
                            else if (nFlHit == 0)
                                hitStatus = HitStatus.hitFloorDown;
                            else
                            {
                                hitStatus = HitStatus.hitFloor;
                                hitStatusData1 = nFlMax - nFlHit - 2;
                            }
                        }
                        // The floor column never yields a symbol, and strands and walls are not
                        // tested for it.
                        return null;
                    }

                    // welche Wand?
                    int visibleStrandOffset2;
                    int i;
                    // Walks the strands left to right. A point between two consecutive offsets
                    // stops the loop on the left strand with i one past it; a point right of an
                    // offset moves the candidate on. Either way i ends as the hit strand's index
                    // plus one: with offsets 100, 300, 500 and X 350, i=1 picks strand 1 and i=2
                    // breaks on it. A point left of the first offset finds no strand.
                    for (i = 0; i < m_VisibleStrandList.Count; i++)
                    {
                            visibleStrand2 = (Handler_Strand)m_VisibleStrandList[i];
                            visibleStrandOffset2 = visibleStrand2.m_Data.m_nWidthOffSet;

                            if (X > width && X < visibleStrandOffset2)
                            {
                                hitStrand = visibleStrand1;
                                visibleStrandOffset = width;
                                break;
                            }
                            else if (X > visibleStrandOffset2)
                            {
                                hitStrand = visibleStrand2;
                                visibleStrandOffset = visibleStrandOffset2;
                            }

                            visibleStrand1 = visibleStrand2;
                            width = visibleStrandOffset2;
                    }
                   
                        // jetzt wissen wir welche Strand angeklickt wurde 
                        // geben sie die Mousparameter weiter
                        if (hitStrand != null)
                        {
                            // Stored so tooltips, drags and clicks can find the strand again as
                            // m_VisibleStrandList[i - 1].
                            hitStatusData2 = i;
                            // The strand refines hitStatus and reports the floor handler under the
                            // point through hndlrFloor; it gets the strand's left offset and the
                            // toolbar height.
                            go = hitStrand.GetGoFromMousePosition( X , Y , visibleStrandOffset, toolStrip1.Height, out HELPERSTRING , ref hitStatus, ref hndlrFloor );

                            // Wird auf ein Objekt gerade verwiesen? wenn ja, setzte Marker
                            if (go != null)
                            {
                                if (go.m_classType == ClassType.Object)
                                {                               
                                    //BEGIN Marker

                                    GraphicObject_Object goObj = (GraphicObject_Object)go;
                                    // For objects hitStatusData1 becomes the symbol index, which
                                    // MouseMove uses to look up the symbol's tooltip name.
                                    hitStatusData1 = goObj.GetIndex();

                                    HELPERSTRING += goObj.SubType;

                                    //END Marker
                                }
                                else
                                    HELPERSTRING += go.m_classType;

                                // testing markers: alten loeschen neuen speichern
                                //BEGIN testing Marker
                                if (go != m_goMouseOnOld)
                                {
                                    // The highlight is drawn straight onto the control instead of
                                    // invalidating it, so the rest of the schematic is not
                                    // repainted on each move; the previous symbol's bitmap is
                                    // redrawn with its flag cleared before the new one is drawn
                                    // with its flag set.
                                    Graphics myGraphics = this.CreateGraphics();
                                    if (m_goMouseOnOld != null)
                                    {
                                        m_goMouseOnOld.Selected = false;
                                        // alte zeichnnung loeschen
                                        myGraphics.DrawImage(MyGlobals.g_Bitmap[m_goMouseOnOld.GetImageIndex()], m_goMouseOnOld.GetStrandLocation());
                                    }
                                    // anmalen
                                    go.Selected = true;
                                    myGraphics.DrawImage(MyGlobals.g_Bitmap[go.GetImageIndex()], go.GetStrandLocation());

                                    myGraphics.Dispose();

                                    // Remembered so later moves redraw only when the symbol under
                                    // the pointer changes.
                                    m_goMouseOnOld = go;
                                }
                                //END testing Marker
                            }
                            else if (m_goMouseOnOld != null)
                            {
                                // testing --> loeschen
                                //BEGIN testing Marker
                                Graphics myGraphics = this.CreateGraphics();
                                // The pointer is on a strand but no longer on a symbol: restore
                                // the old symbol's image and forget it.
                                m_goMouseOnOld.Selected = false;
                                myGraphics.DrawImage(MyGlobals.g_Bitmap[m_goMouseOnOld.GetImageIndex()], m_goMouseOnOld.GetStrandLocation());
                                myGraphics.Dispose();
                                m_goMouseOnOld = null;
                                //END testing Marker

                            }
                        }                  
              
                    // Walls are tested only when nothing else was found, and only by X, so any
                    // height within a wall's span counts.
                    if (hitStatus == HitStatus.hitNone)
                    {
                        foreach (Wall wall in m_VisibleWallList)
                        {
                            if (wall.isHit(X) == true)
                                hitStatus = HitStatus.hitWall;
                        }
                    }
                }

            }
			return go;
		}
        //--------------------------------------------------------------------------------
		private void Ctr_StrandCollection_MouseLeave( object sender , System.EventArgs e )
		{
            //BEGIN testing
            if (m_goMouseOnOld != null)
            {
                // Leaving the control restores the highlighted symbol's image so no marker stays
                // behind.
                Graphics myGraphics = this.CreateGraphics();
                m_goMouseOnOld.Selected = false;

                myGraphics.DrawImage(MyGlobals.g_Bitmap[m_goMouseOnOld.GetImageIndex()], m_goMouseOnOld.GetStrandLocation());

                myGraphics.Dispose();
                m_goMouseOnOld = null;
            }  
            //END testing
		}
        //--------------------------------------------------------------------------------
		private void Ctr_StrandCollection_DragOver( object sender , System.Windows.Forms.DragEventArgs e )
		{
			// Sets the drop cursor for each drag position, using the same hit test as DragDrop so
			// the effect shown matches what a drop will do.
			System.Drawing.Point p = this.PointToClient(new System.Drawing.Point(e.X , e.Y));
			int 		X = p.X , Y = p.Y;
            HitStatus hitStatus = HitStatus.hitNone;
			int 		nHitStatusData1 = 0;
			int 		nHitStatusData2 = 0;
            Handler_Floor dummy = null;
			GraphicObject_Base go = GetGoFromMousePosition( X , Y , ref hitStatus , ref nHitStatusData1 , ref nHitStatusData2, ref dummy );
			
            if( go != null ) // pretty save this way
			{
				// from left side drag, connectors, wires, grounds
				
				GraphicObject_Base goDragged;
				
				// Data formats are probed in a fixed order and the first match wins; any other
				// format over a symbol returns without setting an effect.
				if( e.Data.GetDataPresent( typeof( GraphicObject_Object ) ) )
				{
					goDragged = (GraphicObject_Base)e.Data.GetData( typeof( GraphicObject_Object ) );
				}
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Knot_User)))
                {
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Knot_User));
                }
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Angle_User)))
                {
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Angle_User));
                }
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Start)))
                { //BUGFIX Startknoten gleitet in Presentation
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Start));
                }
				else
					return;
				
				// The target symbol decides through AllowDrop whether it takes the dragged one; a
				// refusal also returns without setting an effect.
				if ( !go.AllowDrop( goDragged ) )
                {
                    return;
                }

				if( goDragged != go )
				{
					// Dropping a symbol onto itself shows no-drop; otherwise the dragged symbol's
					// own effect is shown.
					e.Effect = goDragged.DragEffect;
				}	
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				// from left column
				// copy strand by strand label
				// copy floor by floor label
				if (e.Data.GetDataPresent(typeof(DDCopyObject)))
				{
					// Copy drags started in DoDrag: a floor may only land on a different floor
					// row, and a strand only on a different strand's top label.
					DDCopyObject dd = (DDCopyObject)e.Data.GetData(typeof(DDCopyObject));
					if (dd.CopyType == CopyType.copyFloor)
					{
						if (hitStatus == HitStatus.hitFloor ) 
						{
							// A drop on the floor it came from shows no-drop.
							if (nHitStatusData1 != dd.m_FloorNr)
							{
								e.Effect = DragDropEffects.Copy;
							}
							else
							{
								e.Effect = DragDropEffects.None;
							}
						}
						else
						{
							// not valid
							e.Effect = DragDropEffects.None;
						}
					}
					else if (dd.CopyType == CopyType.copyStrand)
					{
						if (hitStatus == HitStatus.hitLabelUp ) // Left Label
						{
							// nHitStatusData2 and m_CableNr are both 1-based positions in
							// m_VisibleStrandList, so equal values mean the drag is over its own
							// label.
							if (nHitStatusData2 > 0 && nHitStatusData2 != dd.m_CableNr)
							{
                                Handler_Strand strand = (Handler_Strand)m_VisibleStrandList[nHitStatusData2 - 1];
                                String test = strand.m_objCable.m_objCableData.m_strCableLabel;
								e.Effect = DragDropEffects.Copy;
							}
							else
							{
								e.Effect = DragDropEffects.None;
							}
						}
						else
						{
							// not valid
							e.Effect = DragDropEffects.None;
						}
					}
				}
				else
				{
					// not valid
					e.Effect = DragDropEffects.None;
				}
			}
		}
        //--------------------------------------------------------------------------------
		private void Ctr_StrandCollection_MouseMove( object sender , System.Windows.Forms.MouseEventArgs e )
		{
			//BEGIN ToolTipp
			//BEGIN Drag&Drop
            // minirevision.. to get HitStatus and go the same
            // as in dragover and dragdrop
            GraphicObject_Base go = null;
            HitStatus hitStatus = HitStatus.hitNone;
			
            int 		nHitStatusData1 = 0;
			int 		nHitStatusData2 = 0;
            Handler_Floor hndlrFloor = null;

			// One hit test drives both the tooltip and, while the left button is down, the start
			// of a drag; it also updates the hover highlight.
			go = GetGoFromMousePosition( e.X , e.Y , ref hitStatus , ref nHitStatusData1 , ref nHitStatusData2, ref hndlrFloor );
            
			switch( hitStatus ) 
			{
				case HitStatus.hitObject:
					// Index 0 gets no SetToolTip call, so whatever tooltip text was set before
					// stays.
					if (nHitStatusData1 != 0)
					{
						// tooltip = type
						SymbolData sd = MyGlobals.g_SymbolData[nHitStatusData1];
						m_myToolTip.SetToolTip( this , sd.m_strObjName);
					}
					break;
                case HitStatus.hitFloor:
                    // hitStatusData1 from the floor column is used directly as an index into the
                    // level list; the height is formatted with a resource format string and the
                    // global culture.
                    Level floor = (Level)m_Data.m_objLevels.m_LevelList[nHitStatusData1];
					m_myToolTip.SetToolTip( this , ResString.strGeschoss 
                                                + floor.m_objLevelData.m_strLevelLabel
                                                + "\n"
												+ floor.m_objLevelData.m_dFloorHeight.ToString(
                                        ResString.strHoehe, MyGlobals.g_CultureInfo));
					break;
                case HitStatus.hitFloorUp:
                    // Header cells of the floor column clear all tooltips.
                    m_myToolTip.RemoveAll();
                    break;
                case HitStatus.hitFloorDown:
                    m_myToolTip.RemoveAll();
                    break;

                case HitStatus.hitWall:
					m_myToolTip.SetToolTip( this , ResString.strWand );
					break;
                
                case HitStatus.hitWallUp:
                    m_myToolTip.SetToolTip(this, ResString.ZMB_Wall_UP);
                    break;
                case HitStatus.hitWallDown:
					m_myToolTip.SetToolTip( this , ResString.ZMB_Wall_DOWN );
					break;
					
                case HitStatus.hitStrand:
                    m_myToolTip.SetToolTip(this, hndlrFloor.FloorData.m_strRoomTextLeft + " | " + hndlrFloor.FloorData.m_strRoomTextRight);
					break;
                
                case HitStatus.hitTextLeft:
					m_myToolTip.SetToolTip( this , ResString.ZMB_Text_LEFT );
					break;
                
                case HitStatus.hitTextRight:
                    m_myToolTip.SetToolTip(this, ResString.ZMB_Text_RIGHT);
					break;
                    
				case HitStatus.hitLabelUp:
					if( nHitStatusData2 > 0 )
					{
                        // Top label: the tooltip is the strand label followed by a double-click
                        // hint on a new line.
                        Handler_Strand strand = (Handler_Strand)m_VisibleStrandList[nHitStatusData2 - 1];

                        string strText = strand.m_objCable.m_objCableData.m_strCableLabel;
                        strText = string.Format("{0}\n{1}", strText, ResString.strDoubleClick7);
						m_myToolTip.SetToolTip( this , strText );
					}
					break;
                case HitStatus.hitLabelDown:
                    if (nHitStatusData2 > 0)
                    {
                        Handler_Strand strand = (Handler_Strand)m_VisibleStrandList[nHitStatusData2 - 1];
                        string strText = "";
                        // The bottom label hint depends on the strand's current stretch mode; only
                        // StretchMin puts the strand label in front of its hint.
                        switch (strand.StrectchMode)
                        {
                            case StrectchMode.StretchText:
                                strText += ResString.strDoubleClick4;
                                break;
                            case StrectchMode.StretchMin:
                                strText = strand.m_objCable.m_objCableData.m_strCableLabel +"\n";
                                strText += ResString.strDoubleClick5;
                                break;
                            case StrectchMode.StretchNormal:
                                strText += ResString.strDoubleClick3;
                                break;
                        }
                        
                        m_myToolTip.SetToolTip(this, strText);
                    }
					break;
				default:
					// Any other status, hitNone included, clears the tooltip.
					m_myToolTip.RemoveAll();
					break;
			}
			//END ToolTipp
			
			//BEGIN Drag_&_Drop
			if( e.Button == System.Windows.Forms.MouseButtons.Left )
			{
				// here we do a drag & drop - all objects, wire, 
				// earth, floor and strand
                m_myToolTip.RemoveAll();
				// Runs on every move event while the left button is down; go may be null, and then
				// DoDrag falls back to a floor or strand copy.
				DoDrag( go );
			}
			//END Drag_&_Drop
		}
        //--------------------------------------------------------------------------------
        private void Ctr_StrandCollection_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            GraphicObject_Base go;

            Point p = this.PointToClient(new Point(e.X, e.Y));
            HitStatus hitStatus = HitStatus.hitNone;
            int nHitStatusData1 = 0;
            int nHitStatusData2 = 0;
            Handler_Floor dummy = null;
            // Repeats the hit test at the drop point; DragOver already set the effect, but the
            // rules are checked again here before anything changes.
            go = GetGoFromMousePosition(p.X, p.Y, ref hitStatus, ref nHitStatusData1, ref nHitStatusData2, ref dummy);

            if (go != null) // pretty save this way
            {
                GraphicObject_Base goDragged;

                // Same probe order as DragOver, so the same format wins.
                if (e.Data.GetDataPresent(typeof(GraphicObject_Object)))
                {
                    // first try
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Object));
                }
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Knot_User)))
                {
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Knot_User));
                }
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Angle_User)))
                {
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Angle_User));
                }
                else if (e.Data.GetDataPresent(typeof(GraphicObject_Start)))
                { /// BUGFIX Startknoten gleitet in Presentation
                    goDragged = (GraphicObject_Base)e.Data.GetData(typeof(GraphicObject_Start));
                }
                else
                    return;

                if (!go.AllowDrop(goDragged))
                    return;

                if (goDragged != go)
                {
                    // remove marker
                    m_goMouseOnOld = null;
                    // Symbol drops go to the registered receiver with the dropped and the target
                    // symbol; the marker reference is cleared around the call so no highlight from
                    // before the drop is redrawn.
                    m_dragDropHandler.OnReceiveDrop(goDragged, go);
                    m_goMouseOnOld = null;
                    return;
                }
            }
            else
            {
                // from left column
                // copy strand by strand label
                // copy floor by floor label
                if (e.Data.GetDataPresent(typeof(DDCopyObject)))
                {
                    // Floor and strand copies are carried out here, directly on the strand
                    // handlers.
                    DDCopyObject dd = (DDCopyObject)e.Data.GetData(typeof(DDCopyObject));
                    if (dd.CopyType == CopyType.copyFloor)
                    {
                        // copy tha hole row
                        if (hitStatus == HitStatus.hitFloor && nHitStatusData1 != dd.m_FloorNr)
                        {
                            int nIndex = m_Data.m_objLevels.m_LevelList.Count;
                            Handler_Strand h = null;
                            // Every strand in the model, visible or not, copies the source floor's
                            // cells into the target floor.
                            foreach (Handler_Strand hs in m_Data.m_StrandList)
                            {
                                h = hs;
                                hs.copyFullFloor(dd.m_FloorNr, nHitStatusData1);
                            }

                            // updateCopy runs once, on the last strand, after all strands have
                            // copied; with no strands it does not run.
                            if (h != null)
                                h.updateCopy();

                            return;
                        }
                    }
                    else if (dd.CopyType == CopyType.copyStrand)
                    {
                        // copy whole strand
                        if (hitStatus == HitStatus.hitLabelUp && nHitStatusData2 > 0 && nHitStatusData2 != dd.m_CableNr)
                        {
                            // The strand under the drop point is passed to copyFullStrand on the
                            // strand where the drag began; both are looked up by their 1-based
                            // positions in m_VisibleStrandList.
                            Handler_Strand sourceStrand = (Handler_Strand)m_VisibleStrandList[nHitStatusData2 - 1];
                            ((Handler_Strand)m_VisibleStrandList[dd.m_CableNr - 1]).copyFullStrand(sourceStrand);
                            return;
                        }
                    }
                }
            }
        }
        //--------------------------------------------------------------------------------
        private void CalculateScrollBar()
        {
            // Single layout pass: turns scroll values into pixel offsets, gives every strand its
            // left and top offset, builds the visible strand and wall lists, updates the toolbar
            // range label and sets both scroll ranges. Paint and hit testing depend on its
            // results, so it must run after any change to data, size, scroll position or stretch
            // mode.
            if( m_Data != null )
            {
                //=============================================================
                // Scroll
                //=============================================================
                m_nStrandCollectionRasterCountX = 0;
                m_nStrandCollectionRasterCountY = 0;
                // Scrolling moves in whole grid cells: a horizontal value of 3 with a cell pitch
                // of 40 shifts everything 120 pixels left.
                int offWidth = hScrollBar1.Value * m_nRectAndDistWidth;
                int offHeight = vScrollBar1.Value * m_nRectAndDistHeight;
                //END scroll

                //============================================================
                // Load visible Rectangles in Array
                //============================================================
                int startWidth = m_nFloorLabelWidth + m_nRectWidthDistance;
                // The grid starts below the toolbar, and its left edge lies past the floor label
                // column and one gap.
                int startHeight = toolStrip1.Height;
                // limits
                int xMin = startWidth;
                int xMax = Width;
                // The first grid row sits below the label row and one gap.
                int yMin = startHeight + m_nLabelHeight + m_nRectHeightDistance;
                // hinteres Rasterfeld sichtbar
                int yMax = ((this.Height - toolStrip1.Height) / m_nRectAndDistHeight - 1) * m_nRectAndDistHeight + toolStrip1.Height ;
                //
                m_VisibleWallList.Clear();
                int nFloorCount = m_Data.m_objLevels.m_LevelList.Count;
                // Floor labels get the same limits plus the vertical scroll value, so they scroll
                // with the rows.
                m_Data.m_objLevels.setDrawLimits(xMin, xMax, yMin, yMax, vScrollBar1.Value);

                // 1. wand visible ?
                Ctr_StrandCollection.Wall myWall;
                // One wall stands left of the first strand, then one after each strand.
                myWall = new Ctr_StrandCollection.Wall(startWidth - offWidth, startHeight - offHeight);
                myWall.setDrawLimits(xMin, xMax, yMin, yMax, nFloorCount);
                if (myWall.isVisible())
                {
                    m_VisibleWallList.Add(myWall);
                }
                // Each wall takes its width plus one gap before the next column starts.
                startWidth += m_nWallWidth + m_nRectWidthDistance;


                m_VisibleStrandList.Clear();
                foreach (Handler_Strand strand in m_Data.m_StrandList)
                {
                    // Strand cell counts add up to the width of the whole schematic, visible or
                    // not.
                    m_nStrandCollectionRasterCountX += strand.GetStrandCollectionRasterCountX();
                    // Every strand gets its scrolled offsets, including strands that end up off
                    // screen.
                    strand.m_Data.m_nWidthOffSet = startWidth - offWidth;
                    strand.m_Data.m_nHeightOffSet = startHeight - offHeight;

                    strand.setDrawLimits(xMin, xMax, yMin, yMax, nFloorCount, vScrollBar1.Value);
                    // The next wall starts after this strand's maximum width.
                    startWidth += strand.GetMaxWidth();
                    
                    // wall
                    myWall = new Ctr_StrandCollection.Wall(startWidth - offWidth, startHeight - offHeight);
                    myWall.setDrawLimits(xMin, xMax, yMin, yMax, nFloorCount);
                    
                    if (myWall.isVisible())
                    {
                        m_VisibleWallList.Add(myWall);
                    }
                    startWidth += m_nWallWidth + m_nRectWidthDistance;
                    // end wall
                    if (strand.IsVisible())
                    {
                        m_VisibleStrandList.Add(strand);
                    }
                }
                // 
                if (m_VisibleStrandList.Count > 0)
                {
                    // The toolbar label shows the first and last visible strand labels joined by a
                    // resource text; it keeps its old text when no strand is visible.
                    Handler_Strand seg1 = (Handler_Strand)m_VisibleStrandList[0];
                    Handler_Strand seg2 = (Handler_Strand)m_VisibleStrandList[m_VisibleStrandList.Count - 1];
                    toolStripLabel1.Text = seg1.m_objCable.m_objCableData.m_strCableLabel + ResString.strTo + seg2.m_objCable.m_objCableData.m_strCableLabel;
                }

                m_nStrandCollectionRasterCountX++; // einmal rechts wand
                m_nStrandCollectionRasterCountY = nFloorCount + 1; // floor labels
                // Visible columns leave out the floor label column and the vertical scroll bar;
                // integer division plus one, so a partly shown cell also counts.
                m_nScreenRasterCountX = (this.Width - m_nFloorLabelWidth - vScrollBar1.Width) / m_nRectAndDistWidth + 1;
                m_nScreenRasterCountY = (this.Height - toolStrip1.Height) / m_nRectAndDistHeight + 1;
                //=============================================================
                // Berechnung der Werte für hScrollBar1
                //=============================================================
                hScrollBar1.Minimum = 0;
                
                // Maximum is total minus visible cells plus two, never below zero; 20 total and 12
                // visible give 10. With LargeChange 1 the thumb can reach Maximum.
                int nMaxScrollBarV = m_nStrandCollectionRasterCountX - m_nScreenRasterCountX + 2;
                
                if ( nMaxScrollBarV > 0 )
                    hScrollBar1.Maximum = nMaxScrollBarV;
                else
                    hScrollBar1.Maximum = 0;

                //=============================================================
                // Berechnung der Werte für vScrollBar1
                //=============================================================
                vScrollBar1.Minimum = 0;
                // Rows are the floors plus one label row, compared with the visible rows the same
                // way; 8 rows against 11 visible give -1, so Maximum stays 0 and no vertical
                // scrolling is possible.
                int nMaxScrollBarH = m_nStrandCollectionRasterCountY - m_nScreenRasterCountY + 2;
                
                if ( nMaxScrollBarH > 0 )
                    vScrollBar1.Maximum = nMaxScrollBarH;
                else
                    vScrollBar1.Maximum = 0;
            }
        }
        //--------------------------------------------------------------------------------
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The highlight is removed before the layout moves, since it is drawn in place at the
            // symbol's location.
            RemoveMarker();
            int nValue = hScrollBar1.Value;
            CalculateScrollBar();
            this.Refresh();    
        }
        //--------------------------------------------------------------------------------
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            RemoveMarker();
            int nValue = vScrollBar1.Value;
            CalculateScrollBar();
            this.Refresh();   
        }
        //--------------------------------------------------------------------------------
        private void Ctr_StrandCollection_SizeChanged(object sender, EventArgs e)
        {
            // A new size changes how many rows and columns fit, so ranges and visible lists are
            // rebuilt.
            CalculateScrollBar();
            this.Refresh();
        }
        //--------------------------------------------------------------------------------
        private void RemoveMarker() // testing Marker
        {
            // Restores the highlighted symbol's normal image in place; unlike MouseLeave it keeps
            // the reference.
            if (m_goMouseOnOld != null)
            {
                m_goMouseOnOld.Selected = false;
                Graphics myGraphics = this.CreateGraphics();
                myGraphics.DrawImage(MyGlobals.g_Bitmap[m_goMouseOnOld.GetImageIndex()], m_goMouseOnOld.GetStrandLocation());
                myGraphics.Dispose();
            }
        }
        //--------------------------------------------------------------------------------
        private void HELPERCROSS(int x, int y, Pen objPen)
        {
            Graphics g = CreateGraphics();

            g.DrawLine(objPen, x, y, x, y + 10);
            g.DrawLine(objPen, x, y, x + 10, y);

            g.Dispose();
        }
        //--------------------------------------------------------------------------------
        private void TSBtnStretchNormal_Click(object sender, EventArgs e)
        {
            // Strecken auf normale Darstellung
            if (m_Data == null)
                return;
            foreach (Handler_Strand objStrand in m_Data.m_StrandList)
            {
                // Needs loaded data. The mode is applied to every strand, then layout is rebuilt
                // and repainted.
                objStrand.StrectchMode = StrectchMode.StretchNormal;
            }
            // Paint
            this.CalculateScrollBar();
            this.Refresh();
        }
        //--------------------------------------------------------------------------------
        private void TSBtnStretchMin_Click(object sender, EventArgs e)
        {
            // Strecken auf Plantext 1px
            if (m_Data == null)
                return;
            foreach (Handler_Strand objStrand in m_Data.m_StrandList)
            {
                // Same pattern as the normal button, with the minimal mode for every strand.
                objStrand.StrectchMode = StrectchMode.StretchMin;
            }
            // Paint
            this.CalculateScrollBar();
            this.Refresh();
        }
        //--------------------------------------------------------------------------------
        private void TSBtnStretchText_Click(object sender, EventArgs e)
        {
            // Strecken auf Plantexbreite + 5px
            if (m_Data == null)
                return;
            foreach (Handler_Strand strand in m_Data.m_StrandList)
            {
                // Same pattern, with the text mode for every strand.
                strand.StrectchMode = StrectchMode.StretchText;
            }
            // Paint
            this.CalculateScrollBar();
            this.Refresh();
        }
        //--------------------------------------------------------------------------------
        private void Ctr_StrandCollection_DoubleClick(object sender, EventArgs e)
        {
            // nach links strecken
            MouseClickHandler(MouseEvents.ME_LeftDoubleClick);
        }
        //--------------------------------------------------------------------------------
        private void Ctr_StrandCollection_Click(object sender, EventArgs e)
        {
        }
        //--------------------------------------------------------------------------------
        private void MouseClickHandler(MouseEvents me)
        {
            // Handles double and right clicks at the current cursor position: label cells change
            // stretch mode or open the rename dialog, and room-text cells open the text editor.
            Point p = this.PointToClient(Control.MousePosition);
            HitStatus hitStatus = HitStatus.hitNone;
            int nHitStatusData1 = 0;
            int nHitStatusData2 = 0;
            Handler_Floor hndlrFloor = null;
            GetGoFromMousePosition(p.X, p.Y, ref hitStatus, ref nHitStatusData1, ref nHitStatusData2, ref hndlrFloor);

            // Cablelabel iniziert Rightclick?
            if (hitStatus == HitStatus.hitLabelUp || hitStatus == HitStatus.hitLabelDown)
            {
                // nHitStatusData2 is the 1-based visible strand position; zero means no strand was found.
                if (nHitStatusData2 > 0) // roomname wurde angewaehlt
                {
                    Handler_Strand strand = (Handler_Strand)m_VisibleStrandList[nHitStatusData2 - 1];
                    switch (me)
                    {
                        case MouseEvents.ME_LeftDoubleClick:
                            // The top label toggles between Normal and Text and sends Min back to
                            // Normal; the bottom label cycles Normal, Text, Min.
                            if (hitStatus == HitStatus.hitLabelUp)
                            {
                                // changing between normal and plantext
                                if (strand.StrectchMode == StrectchMode.StretchNormal)
                                    strand.StrectchMode = StrectchMode.StretchText;
                                else if (strand.StrectchMode == StrectchMode.StretchText)
                                    strand.StrectchMode = StrectchMode.StretchNormal;
                                else if (strand.StrectchMode == StrectchMode.StretchMin)
                                    strand.StrectchMode = StrectchMode.StretchNormal;
                            }
                            else if (hitStatus == HitStatus.hitLabelDown)
                            {
                                // changing between normal, plantext and min
                                if (strand.StrectchMode == StrectchMode.StretchNormal)
                                    strand.StrectchMode = StrectchMode.StretchText;
                                else if (strand.StrectchMode == StrectchMode.StretchText)
                                    strand.StrectchMode = StrectchMode.StretchMin;
                                else if (strand.StrectchMode == StrectchMode.StretchMin)
                                    strand.StrectchMode = StrectchMode.StretchNormal;
                            }
                            // Layout is rebuilt and repainted after every double-click on a label.
                            this.CalculateScrollBar();
                            this.Refresh();
                            break;
                        case MouseEvents.ME_RightClick:
                            if (hitStatus == HitStatus.hitLabelUp)
                            {
                                // Dialog aufrufen
                                DlgChangeStrand dlgCs = new DlgChangeStrand(strand.m_objCable.m_objCableData.m_strCableLabel);
                                // The label changes only on OK; cancelling leaves the strand
                                // untouched.
                                if (dlgCs.ShowDialog(this) == DialogResult.OK)
                                {
                                    strand.m_objCable.m_objCableData.m_strCableLabel = dlgCs.StrandName;
                                    this.CalculateScrollBar();
                                    this.Refresh();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (me == MouseEvents.ME_RightClick) // TextLeft bzw TextRight 
            {
                if (hitStatus == HitStatus.hitTextLeft) // RoomTextLeft
                {
                    // hndlrFloor comes from the hit test; the new text is written back only on OK,
                    // followed by layout and repaint.
                    DlgChangeFloorText dlgT = new DlgChangeFloorText(hndlrFloor.FloorData.m_strRoomTextLeft);
                    if (dlgT.ShowDialog(this) == DialogResult.OK)
                    {
                        hndlrFloor.FloorData.m_strRoomTextLeft = dlgT.getNewText();
                        this.CalculateScrollBar();
                        this.Refresh();
                    }
                }
                else if (hitStatus == HitStatus.hitTextRight) // RoomTextRight
                {
                    DlgChangeFloorText dlgT = new DlgChangeFloorText(hndlrFloor.FloorData.m_strRoomTextRight);
                    if (dlgT.ShowDialog(this) == DialogResult.OK)
                    {
                        hndlrFloor.FloorData.m_strRoomTextRight = dlgT.getNewText();
                        this.CalculateScrollBar();
                        this.Refresh();
                    }
                }
            }
        }
        //--------------------------------------------------------------------------------
        private void tsBtnDelete_Click(object sender, EventArgs e)
        {
            // Needs RegisterDragDropHandler first; both arguments are zero, so what gets deleted
            // or inserted is left to the receiver.
            m_dragDropHandler.OnReceiveCommand(Command.cmdDelete_Floor_Strand, 0, 0);
        }
        //--------------------------------------------------------------------------------
        private void tsBtnInsert_Click(object sender, EventArgs e)
        {
            m_dragDropHandler.OnReceiveCommand(Command.cmdInsert_Floor_Strand, 0, 0);
        }
        //--------------------------------------------------------------------------------
        #endregion
        //--------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------
        #region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the base call always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Builds the toolbar and scroll bars and wires the event handlers. LargeChange 1 on both
		/// bars lets Value reach Maximum, AllowDrop turns on the drag events, and the vertical
		/// range stays 0 until CalculateScrollBar sets it.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ctr_StrandCollection));
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBtnStretchNormal = new System.Windows.Forms.ToolStripButton();
            this.TSBtnStretchMin = new System.Windows.Forms.ToolStripButton();
            this.TSBtnStretchText = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsBtnInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Maximum = 5;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Maximum = 0;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBtnStretchNormal,
            this.TSBtnStretchMin,
            this.TSBtnStretchText,
            this.tsBtnDelete,
            this.tsBtnInsert,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.toolStripLabel2});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // TSBtnStretchNormal
            // 
            this.TSBtnStretchNormal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSBtnStretchNormal.Image = global::Talrovel.Core.Schemagenerator.Res__Other_Icons.Normal;
            resources.ApplyResources(this.TSBtnStretchNormal, "TSBtnStretchNormal");
            this.TSBtnStretchNormal.Name = "TSBtnStretchNormal";
            this.TSBtnStretchNormal.Click += new System.EventHandler(this.TSBtnStretchNormal_Click);
            // 
            // TSBtnStretchMin
            // 
            this.TSBtnStretchMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSBtnStretchMin.Image = global::Talrovel.Core.Schemagenerator.Res__Other_Icons.Small;
            resources.ApplyResources(this.TSBtnStretchMin, "TSBtnStretchMin");
            this.TSBtnStretchMin.Name = "TSBtnStretchMin";
            this.TSBtnStretchMin.Click += new System.EventHandler(this.TSBtnStretchMin_Click);
            // 
            // TSBtnStretchText
            // 
            this.TSBtnStretchText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSBtnStretchText.Image = global::Talrovel.Core.Schemagenerator.Res__Other_Icons.text;
            resources.ApplyResources(this.TSBtnStretchText, "TSBtnStretchText");
            this.TSBtnStretchText.Name = "TSBtnStretchText";
            this.TSBtnStretchText.Click += new System.EventHandler(this.TSBtnStretchText_Click);
            // 
            // tsBtnDelete
            // 
            this.tsBtnDelete.Image = global::Talrovel.Core.Schemagenerator.Res__Other_Icons.minus;
            resources.ApplyResources(this.tsBtnDelete, "tsBtnDelete");
            this.tsBtnDelete.Name = "tsBtnDelete";
            this.tsBtnDelete.Click += new System.EventHandler(this.tsBtnDelete_Click);
            // 
            // tsBtnInsert
            // 
            this.tsBtnInsert.Image = global::Talrovel.Core.Schemagenerator.Res__Other_Icons.plus;
            resources.ApplyResources(this.tsBtnInsert, "tsBtnInsert");
            this.tsBtnInsert.Name = "tsBtnInsert";
            this.tsBtnInsert.Click += new System.EventHandler(this.tsBtnInsert_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Image = global::Talrovel.Core.Schemagenerator.Res__Other_Icons.Brille;
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // Ctr_StrandCollection
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Name = "Ctr_StrandCollection";
            this.DoubleClick += new System.EventHandler(this.Ctr_StrandCollection_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.Ctr_StrandCollection_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Ctr_StrandCollection_Paint);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Ctr_StrandCollection_DragOver);
            this.Click += new System.EventHandler(this.Ctr_StrandCollection_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Ctr_StrandCollection_MouseMove);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Ctr_StrandCollection_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Ctr_StrandCollection_MouseDown);
            this.SizeChanged += new System.EventHandler(this.Ctr_StrandCollection_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
	
}
