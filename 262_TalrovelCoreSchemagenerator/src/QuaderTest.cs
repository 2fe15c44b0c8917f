/*
 * Shows a grid of schematic blocks for debugging and builds the merged raster that is exported.
 * OnChangeQuader is called at load with block (0,0) and is public for the grid control this dialog
 * registers with; it switches which block's raster container is painted, probed under the mouse
 * and edited by the buttons. Q_ExpandedQuaderArray's constructor stitches all block rasters into
 * one array and flags the objects that reach a begin object. TransferArrayDataToCPW must run
 * before the window handoff, because the handoff saves m_cpwDoc.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Talrovel.Core.Schemagenerator.ClassicPipework;
using Talrovel.Core.Schemagenerator.UniversalPipework;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Summary description for Q_DlgTestQuader.
	/// </summary>
	public class Q_DlgTestQuader : System.Windows.Forms.Form, IQ_CtrTestQuaderReceiver
	{
		private Quader_Array		m_qArray;
		/// <summary>
		/// Container of the selected block. It is null when no block is chosen, and the paint,
		/// mouse and connect handlers check for that.
		/// </summary>
		private Q_RasterContainer	m_curRasterContainer;
		private Quader_Base			m_curQuaderBase;
		/// <summary>
		/// Object picked by left-drag in the raster panel; it carries the highlight and is the
		/// target of the move buttons.
		/// </summary>
		private Q_RasterObj_Base	m_curRasterObj;
		private Q_CtrTestQuaderArray m_control;

		/// <summary>
		/// Pixel size of one raster cell. The mouse mapping also treats the first 20 pixels as a
		/// margin.
		/// </summary>
		private	static readonly int	m_posDist = 20;

		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Panel panelRasterContainer;
		private System.Windows.Forms.Panel panel1;
	
		private System.Windows.Forms.ToolTip m_myToolTip;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnTestCtr;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button textbtn;
		private System.Windows.Forms.CheckBox checkBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Q_DlgTestQuader( Quader_Array qArray )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			m_qArray = qArray;
			m_myToolTip = new ToolTip();
			m_curRasterObj = null;
		}

		/// <summary>
		/// Builds the grid control at block (0,0), registers this dialog as its receiver and
		/// selects that same block so the raster panel has content on first show. Setting the
		/// checkbox raises CheckedChanged, which writes the same value back to the global flag.
		/// </summary>
		private void Q_DlgTestQuader_Load(object sender, System.EventArgs e)
		{
			int x, y;
			x = 0;
			y = 0;

			m_control = new Q_CtrTestQuaderArray( m_qArray, x, y );

			m_control.RegisterReceiver( this );
			panel1.Controls.Add( m_control );
			OnChangeQuader( m_qArray.get( x, y ) );
			listBox1.Items.Clear();
			if ( MyGlobals.g_break == true )
				checkBox1.Checked = true;
		}

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			if ( m_curRasterContainer != null )
			{
				// Passes null to closeAllConnections, then repaints.
				m_curRasterContainer.closeAllConnections(null);
				this.Refresh();
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{

		}

		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			if ( m_curRasterObj != null )
			{
				// The step of 1 or -1 is passed to moveVert unchanged; nothing happens until an
				// object has been picked.
				m_curRasterContainer.moveVert( m_curRasterObj, 1 );
				this.Refresh();
			}
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			if ( m_curRasterObj != null )
			{
				m_curRasterContainer.moveVert( m_curRasterObj, -1 );
				this.Refresh();
			}
		}

		private void panelRasterContainer_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if ( m_curRasterContainer != null )
				m_curRasterContainer.paintRaster(e);
		}

		private void panelRasterContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( m_curRasterContainer != null )
			{
				int nx, ny;
				// Maps pixels to cells with a one-cell margin. X=45 gives 45/20=2, minus 1, so
				// cell 1. X=10 gives -1, which falls outside and removes all tooltips.
				nx = (int) (e.X / m_posDist) - 1;
				ny = (int) (e.Y / m_posDist) - 1;
				if ( nx < m_curRasterContainer.Xmax && ny < m_curRasterContainer.Ymax && nx >= 0 && ny >= 0 )
				{
					Q_Raster qr = m_curRasterContainer.getQRaster( nx, ny );
					// A cell without a Q_Raster only gets its coordinates as "x / y" in the
					// tooltip.
					if ( qr != null )
					{
						m_myToolTip.SetToolTip( panelRasterContainer, qr.getCellTooltipInfo() );
						// Selection happens while moving with the left button held, not on click.
						// The previous object loses its highlight and the last added object of the
						// cell gains it.
						if ( e.Button == MouseButtons.Left )
						{
							if ( m_curRasterObj != null )
								m_curRasterObj.HighLight		= false;
							m_curRasterObj					= qr.getLastRasterObjInCell();
							label1.Text						= m_curRasterObj.ToString();
							m_curRasterObj.HighLight		= true;
							this.Refresh();
						}
					}
					else
					{
						string tmpString = nx.ToString();
						tmpString += " / ";
						tmpString += ny.ToString();
						m_myToolTip.SetToolTip( panelRasterContainer, tmpString );
					}
				}
				else
				{
					m_myToolTip.RemoveAll();
				}
			}
		}

		/// <summary>
		/// Makes qb the current block, so its container becomes the one painted and probed. Its
		/// HelpString is shown one space-separated word per list row, so "a b c" gives three rows.
		/// A null block clears the label, the container and the list. The picked object loses
		/// its highlight and is cleared.
		/// </summary>
		public void OnChangeQuader( Quader_Base qb )
		{
			m_curQuaderBase = qb;
			if ( m_curRasterObj != null )
				m_curRasterObj.HighLight = false;
			m_curRasterObj = null;

			if ( qb != null )
			{
				m_curRasterContainer = qb.RC;
				label2.Text = qb.ToString();
				listBox1.Items.Clear();
				string [] split		= qb.HelpString.Split( new char[]{' '} );
				int cnt = 0;
				while ( cnt < split.GetLength( 0 ) )
					listBox1.Items.Add(split[cnt++]);
			}
			else
			{
				label2.Text = "None";
				m_curRasterContainer = null;
				listBox1.Items.Clear();
			}
			this.Refresh();
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void btnTestCtrClick(object sender, System.EventArgs e)
		{
			if ( m_qArray != null )
			{
				// Building the expanded array adds later blocks' objects into the Q_Raster cells
				// of the first block covering each shared cell and sets RootConnected flags, so
				// the blocks inspected here are changed by this test.
				Q_ExpandedQuaderArray eqa = new Q_ExpandedQuaderArray( m_qArray );
				Q_DlgTestExpandedQuaderArray dlg = new Q_DlgTestExpandedQuaderArray( eqa );
				dlg.ShowDialog(this);
			}
		}

		private void textbtn_Click(object sender, System.EventArgs e)
		{
			// File.CreateText replaces any earlier file at this path. Each list row becomes one
			// line, and the file is then opened in Notepad.
			StreamWriter objWriter = File.CreateText("c:\\SG_DEBUG.txt");
			for (int i=0; i< listBox1.Items.Count; i++)
			{
				objWriter.WriteLine(listBox1.Items[i].ToString());
			}
			objWriter.Close();

			ProcessStartInfo psiNotepad = new ProcessStartInfo();
			psiNotepad.FileName = "notepad.exe";
			psiNotepad.Arguments = "c:\\SG_DEBUG.txt";
			Process prNotepad = new Process();
			prNotepad.StartInfo = psiNotepad;
			prNotepad.Start();		
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( checkBox1.Checked == true )
				MyGlobals.g_break = true;
			else
				MyGlobals.g_break = false;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnConnect = new System.Windows.Forms.Button();
			this.panelRasterContainer = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnTestCtr = new System.Windows.Forms.Button();
			this.textbtn = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(78, 636);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(42, 22);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Location = new System.Drawing.Point(126, 636);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(71, 22);
			this.btnMoveUp.TabIndex = 1;
			this.btnMoveUp.Text = "move Up";
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Location = new System.Drawing.Point(213, 636);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(87, 22);
			this.btnMoveDown.TabIndex = 1;
			this.btnMoveDown.Text = "move Down";
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(18, 636);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(42, 22);
			this.btnConnect.TabIndex = 1;
			this.btnConnect.Text = "connect";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// panelRasterContainer
			// 
			this.panelRasterContainer.AutoScroll = true;
			this.panelRasterContainer.Location = new System.Drawing.Point(6, 33);
			this.panelRasterContainer.Name = "panelRasterContainer";
			this.panelRasterContainer.Size = new System.Drawing.Size(598, 543);
			this.panelRasterContainer.TabIndex = 4;
			this.panelRasterContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRasterContainer_Paint);
			this.panelRasterContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelRasterContainer_MouseMove);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(6, 33);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(267, 344);
			this.panel1.TabIndex = 5;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panelRasterContainer);
			this.groupBox1.Location = new System.Drawing.Point(318, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(610, 582);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Quader_Base has a Q_RasterContainer has a Q_Raster[,] m_qrArray [ this Grid ] Q_R" +
    "aster Objects have a list of Q_Raster_Base Objects.  [ colored Elements in Grid" +
    " ]";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(492, 608);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(247, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Select Q_Raster_Base Object with left mouse click";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(279, 388);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Quader_Array Object has a Quader_Base[,] m_qbArray [ this Grid ]";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textbtn);
			this.groupBox3.Controls.Add(this.listBox1);
			this.groupBox3.Location = new System.Drawing.Point(12, 430);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(279, 164);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Q_RasterContainer Commands";
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(6, 30);
			this.listBox1.Name = "listBox1";
			this.listBox1.ScrollAlwaysVisible = true;
			this.listBox1.Size = new System.Drawing.Size(273, 134);
			this.listBox1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 403);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(237, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Select Quader_Base Object with left mouse click";
			// 
			// btnTestCtr
			// 
			this.btnTestCtr.Location = new System.Drawing.Point(18, 608);
			this.btnTestCtr.Name = "btnTestCtr";
			this.btnTestCtr.Size = new System.Drawing.Size(273, 22);
			this.btnTestCtr.TabIndex = 1;
			this.btnTestCtr.Text = "Test Q_ExpandedQuaderArray";
			this.btnTestCtr.UseVisualStyleBackColor = true;
			this.btnTestCtr.Click += new System.EventHandler(this.btnTestCtrClick);
			// 
			// textbtn
			// 
			this.textbtn.Location = new System.Drawing.Point(157, 0);
			this.textbtn.Name = "textbtn";
			this.textbtn.Size = new System.Drawing.Size(65, 24);
			this.textbtn.TabIndex = 9;
			this.textbtn.Text = ".txt";
			this.textbtn.UseVisualStyleBackColor = true;
			this.textbtn.Click += new System.EventHandler(this.textbtn_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(334, 630);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(303, 17);
			this.checkBox1.TabIndex = 9;
			this.checkBox1.Text = "Global Break sets MyGlobals.g_break = true for Debugging";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// Q_DlgTestQuader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(948, 653);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnTestCtr);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Name = "Q_DlgTestQuader";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Q_DlgTestQuader";
			this.Load += new System.EventHandler(this.Q_DlgTestQuader_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}



	// this expands the m_qArray
	public class Q_ExpandedQuaderArray
	{
		/// <summary>
		/// Filled only by TransferArrayDataToCPW; it is null after construction.
		/// </summary>
		public	CPWDocument m_cpwDoc;
		/// <summary>
		/// Width and height of the merged raster, set while merging and used as the bounds of every
		/// export loop.
		/// </summary>
		public	int			m_nMaxIndexX;
		public	int			m_nMaxIndexY;

		/// <summary>
		/// Merged cells. Each element is the same Q_Raster object held by the first block that
		/// covered that cell, or null.
		/// </summary>
		private Q_Raster[,]	m_qrArray;
		private Quader_Array m_qa;
		/// <summary>
		/// End objects collected while merging; trimming walks back from each of them along Prev.
		/// </summary>
		private ArrayList	m_roEndList;
		/// <summary>
		/// Knots met on kept paths during trimming.
		/// </summary>
		private ArrayList	m_roKnotList;
		private ArrayList	m_roCompleteList;
		public	UPWDocument m_upwDoc;

		/// <summary>
		/// The order matters: merging fills the end list that trimming consumes, and trimming sets
		/// the RootConnected flags that the export filters on.
		/// </summary>
		public Q_ExpandedQuaderArray( Quader_Array qa )
		{
			m_roEndList = new ArrayList();
			m_roKnotList = new ArrayList();
			m_roCompleteList = new ArrayList();
			m_qa = qa;
			meltQuader_Array();
			trimQuader_Array();
			m_cpwDoc = null;
			m_upwDoc = null;
		}

		/// <summary>
		/// No bounds check: X and Y must be below m_nMaxIndexX and m_nMaxIndexY.
		/// </summary>
		public Q_Raster getQRaster( int X, int Y )
		{
			return m_qrArray[X,Y];
		}

		/// <summary>
		/// Neighbouring blocks overlap by one column and by m_nNextHeight + m_nPrevHeight rows.
		/// Three blocks of Xmax 5 give 4+4+4+1 = 13 columns, and block 1 starts at column 4. With
		/// Ymax 10 and an overlap of 3, two blocks give 7+7+3 = 17 rows, and block 1 starts at row
		/// 7. Sizes are read from row 0 and column 0 only, so blocks in one grid column must share
		/// Xmax and blocks in one grid row must share Ymax.
		/// </summary>
		private void meltQuader_Array()
		{
			int x, y;
			m_nMaxIndexX = 0;
			m_nMaxIndexY = 0;
			Quader_Base qb;
			Q_RasterContainer rc;
			Q_Raster dest, src;
			ArrayList	roList;

			// build m_nMaxIndexX
			for ( x = 0; x < m_qa.Xmax; x++)
			{
				qb = m_qa.get(x,0);
				m_nMaxIndexX += qb.RC.Xmax - 1;
			}
			m_nMaxIndexX++;
		
			// build m_nMaxIndexY
			for ( y = 0; y < m_qa.Ymax; y++)
			{
				qb = m_qa.get(0,y);
				m_nMaxIndexY += qb.RC.Ymax - (Q_RasterContainer.m_nNextHeight + Q_RasterContainer.m_nPrevHeight);
			}
			m_nMaxIndexY += (Q_RasterContainer.m_nNextHeight + Q_RasterContainer.m_nPrevHeight);

			// melt Quader_Array
			m_qrArray = new Q_Raster[m_nMaxIndexX,m_nMaxIndexY];
			int offsetX = 0;
			for ( x = 0; x < m_qa.Xmax; x++)
			{
				int	offsetY = 0;
				qb = m_qa.get(x,0);
				for ( y = 0; y < m_qa.Ymax; y++)
				{
					qb = m_qa.get(x,y);
					rc = qb.RC;
					for ( int _x = 0; _x < qb.RC.Xmax; _x++)
					{
						for ( int _y = 0; _y < qb.RC.Ymax; _y++)
						{
							dest	= m_qrArray[_x + offsetX, _y + offsetY];
							src		= rc.getQRaster(_x, _y);
							// The first block to reach a cell supplies its Q_Raster. Objects of
							// later blocks in the overlap are merged into it through Q_Raster.Add,
							// which joins matching interface objects. Every object is given its
							// merged coordinates and registered for trimming.
							if ( dest == null )
							{
								m_qrArray[_x+offsetX, _y+offsetY] = src;
								if ( src != null )
								{
									src.getRasterObjList(out roList);
									foreach ( Q_RasterObj_Base ro in roList )
									{
										ro.setExpandedQuaderArrayPosition ( _x + offsetX, _y + offsetY );
										bulidTrimList(ro);
									}
								}
							}
							else	// test for collision
							{
								if ( src != null )
								{
									src.getRasterObjList(out roList);
									foreach ( Q_RasterObj_Base ro in roList )
									{
										ro.setExpandedQuaderArrayPosition ( _x + offsetX, _y + offsetY );
										dest.Add( ro );
										bulidTrimList(ro);
									}
								}
							}
						}
					}
					// Advances by the block height minus the overlap, so the next block's first
					// rows land on this block's last rows.
					offsetY += qb.RC.Ymax - (Q_RasterContainer.m_nNextHeight + Q_RasterContainer.m_nPrevHeight);
				}
				offsetX += qb.RC.Xmax - 1;
			}
		}

		/// <summary>
		/// Records every merged object; objects that report IsEndObject also become start points
		/// for trimming.
		/// </summary>
		private void bulidTrimList( Q_RasterObj_Base ro )
		{
			m_roCompleteList.Add( ro );
			if ( ro.IsEndObject() )
				m_roEndList.Add( ro );
		}

		/// <summary>
		/// For each end object, the first pass follows Prev and flags each object until it meets
		/// one already flagged or a begin object, which becomes the stop. If a stop was found, the
		/// second pass walks the same stretch and collects its knots, so a branch joining an
		/// earlier path ends at the junction. Each collected knot then gets cutUnusedConnections.
		/// </summary>
		private void trimQuader_Array()
		{
			Q_RasterObj_Base roprev, roBeginElement = null;
			foreach ( Q_RasterObj_Base ro in m_roEndList )
			{
				roprev = ro;
				while ( roprev != null )
				{
					if ( roprev.RootConnected == true || roprev.IsBeginObject() )
					{
						roBeginElement = roprev;
						break;
					}
					else
						roprev.RootConnected = true;
					roprev = roprev.Prev;
				}
				if ( roBeginElement != null )
				{
					roprev = ro;
					while ( roprev != null )
					{
						roprev.RootConnected = true;
						if ( roprev.IsKnot() )
							m_roKnotList.Add( roprev );
						if ( roprev == roBeginElement )
							break;
						roprev = roprev.Prev;
					}
					roBeginElement = null;
				}
			}
			
			foreach ( Q_RasterObj_Base ro in m_roKnotList )
				ro.cutUnusedConnections();
		}

		/// <summary>
		/// Moves pipes with Angle LINKS or GERADE to the front of the cell's own list, so the new
		/// order persists. A copy is iterated because the list changes. Matching pipes end up
		/// reversed: A then B become B, A.
		/// </summary>
		private void sortPipes(Q_Raster qr)
		{
			System.Collections.ArrayList roList;

			qr.getRasterObjList(out roList);

			foreach ( Q_RasterObj_Base ro in new ArrayList(roList) )
			{
				if ( ro is Q_RasterObj_Pipe )
				{
					if ( ro.Angle == Angle.LINKS || ro.Angle == Angle.RECHTS )
					{
						roList.Remove(ro);
						roList.Insert(0, ro);
					}
				}
			}
		}

		/// <summary>
		/// Builds one trade with a layer per medium of the module and places a symbol for each
		/// flagged object whose medium matches and whose symbol name is not empty. A module outside
		/// the switch gives trade 0 with no layers. The progress bar counts cells times media plus
		/// one; for example, 13 x 17 cells with four media gives 885.
		/// </summary>
		public bool TransferArrayDataToCPW( Modul modul )
		{
			m_cpwDoc = new CPWDocument();
			m_cpwDoc.XSize = m_nMaxIndexX;
			m_cpwDoc.YSize = m_nMaxIndexY;
			int tradeNumber;
			ArrayList mediums = new ArrayList();
			switch ( modul )
			{
				case Modul.TW:
					tradeNumber = 1;
					mediums.Add(Medium.GESCHOSS);
					mediums.Add(Medium.TWK);
					mediums.Add(Medium.TWZ);
					mediums.Add(Medium.TWW);
					break;
				case Modul.AW:
					tradeNumber = 2;
					mediums.Add(Medium.GESCHOSS);
					mediums.Add(Medium.AWS);
					mediums.Add(Medium.AWR);
					mediums.Add(Medium.AWL);
					mediums.Add(Medium.AWM);
					mediums.Add(Medium.AWD);
					break;
				case Modul.HZ:
					tradeNumber = 3;
					mediums.Add(Medium.GESCHOSS);
					mediums.Add(Medium.HZV);
					mediums.Add(Medium.HZR);
					break;
				case Modul.NG:
					tradeNumber = 6;
					mediums.Add(Medium.GESCHOSS);
					mediums.Add(Medium.NGG);
					break;
				default:
					tradeNumber = 0;
					break;
			}

			CPWTrade cpwTrade = new CPWTrade( tradeNumber );
			Q_Raster qr;
			ArrayList roList;
			CPWLayer layer, gsLayer = null;
			CPWSymbol symbol;
			string tmpSymbolName;
			int tmpDirection;
			double tmpLength;
			int tmpObjektIndex;

			DlgProgressBar dlgPB = new DlgProgressBar();
			dlgPB.Show();
			dlgPB.InitProgressBar( m_nMaxIndexX * m_nMaxIndexY * mediums.Count + 1 );

			foreach ( Medium medium in mediums )
			{
				layer = new CPWLayer(convertMediumToCPWLayer ( modul, medium ), m_nMaxIndexX, m_nMaxIndexY);
				// The GESCHOSS layer is kept for the text entries added later; it comes first in
				// every module's list.
				if ( medium == Medium.GESCHOSS )
					gsLayer = layer;

				for ( int x = 0; x < m_nMaxIndexX; x++ )
				{
					for ( int y = 0; y < m_nMaxIndexY; y++ )
					{
						dlgPB.StepIt();
						qr = m_qrArray[x,y];

						if ( qr != null )
						{
							sortPipes(qr);
							qr.getRasterObjList(out roList);
							// Counts "Rohr" symbols of this medium in this cell. The first pipe
							// gets its real symbol; from the second pipe on, every further match
							// becomes "Uebersprung" with direction 1. Because sortPipes runs
							// first, a LINKS or GERADE pipe is the one that keeps its symbol.
							int pipeCount = 0;
							foreach ( Q_RasterObj_Base ro in roList )
							{
								if ( ro.RootConnected == true )
								{
									Medium tmpMedium	= ro.getCPWMedium();
									tmpSymbolName		=  ro.getCPWSymbolName();
									if (  tmpMedium == medium && tmpSymbolName != ""  ) 
									{
										if ( tmpSymbolName == "Rohr" )
											pipeCount++;

										if ( pipeCount > 1 )
											symbol = new CPWSymbol("Uebersprung", 1, ro.m_strHelp);
										else 
										{
											tmpDirection		=  ro.getCPWDirection();
											// With section data, the length and object index go
											// into the symbol; without it, only the name,
											// direction and DynInfo are used.
											if ( ro.getCPWSectionData( out tmpLength, out tmpObjektIndex ) == true )
												symbol = new CPWSymbol( tmpSymbolName, tmpDirection, tmpLength, 0, tmpObjektIndex, ro.DynInfo );
											else
												symbol = new CPWSymbol( tmpSymbolName, tmpDirection, ro.DynInfo );
										}
										layer.SetSymbol(x, y, symbol);
									}
								}
							}
						}
					}
				}
				cpwTrade.Layers.Add(layer);
			}
		
			//  generate text entries
			for ( int x = 0; x < m_nMaxIndexX; x++ )
			{
				for ( int y = 0; y < m_nMaxIndexY; y++ )
				{
					qr = m_qrArray[x,y];

					if ( qr != null )
					{
						qr.getRasterObjList(out roList);

						foreach ( Q_RasterObj_Base ro in roList )
						{
							if ( ro.RootConnected == true )
							{
								// Texts come only from objects of exactly Q_RasterObj_Text, not
								// subclasses, that are flagged and not empty. They go on the
								// GESCHOSS layer at their cell; without that layer no texts are
								// added.
								if ( ro.GetType() == typeof( Q_RasterObj_Text ) && gsLayer != null )
								{
									Q_RasterObj_Text tmpText = (Q_RasterObj_Text) ro;
									if ( tmpText.m_strText != "" ) 
									{
										CPWText text = new CPWText ( x, y, tmpText.m_strText );
										gsLayer.TextList.Add( text );
									}	
								}
							}
						}
					}
				}
			}
			dlgPB.Close();
			m_cpwDoc.Trades.Add(cpwTrade);
			return true;
		}

		
		// determines the medium in Quader_Array
		// converts to CPW-Layer numbers
		private int convertMediumToCPWLayer( Modul modul, Medium medium )
		{
			// Each module numbers its layers separately. GESCHOSS is always 0, and a medium not
			// listed for the module gives -1, for example TWK under AW.
			int layer;
			switch ( modul )
			{
				case Modul.TW:
					switch ( medium )
					{
						case Medium.TWK:
							layer = 1;
							break;
						case Medium.TWW:
							layer = 2;
							break;
						case Medium.TWZ:
							layer = 3;
							break;
						case Medium.GESCHOSS:
							layer = 0;
							break;
						default:
							layer = -1;
							break;
				}
					break;
				case Modul.AW:
					switch ( medium )
					{
						case Medium.AWS:
							layer = 6;
							break;
						case Medium.AWR:
							layer = 7;
							break;
						case Medium.AWL:
							layer = 8;
							break;
						case Medium.AWM:
							layer = 9;
							break;
						case Medium.AWD:
							layer = 10;
							break;
						case Medium.GESCHOSS:
							layer = 0;
							break;
						default:
							layer = -1;
							break;
					}
					break;
				case Modul.HZ:
					switch ( medium )
					{
						case Medium.HZV:
							layer = 1;
							break;
						case Medium.HZR:
							layer = 2;
							break;
						case Medium.GESCHOSS:
							layer = 0;
							break;
						default:
							layer = -1;
							break;
					}
					break;
				case Modul.NG:
					switch ( medium )
					{
						case Medium.GESCHOSS:
							layer = 0;
							break;
						case Medium.NGG:
							layer = 1;
							break;
						default:
							layer = -1;
							break;
				}
				break;
				default:
					layer = -1;
					break;
			}
			return layer;
		}

		/// <summary>
		/// Walks top-level windows of class "MainWindow", each FindWindowEx call continuing after
		/// the previous handle. A titled window whose reply equals the module's ordinal plus one (a
		/// reply of 6 is turned into 4 first) receives the saved temp path as a global atom.
		/// SendMessage waits for the reply, so the atom can be deleted right after it. Returns
		/// false when no window matches.
		/// </summary>
		public bool TransferArrayDataToTalrovelFILE( Modul modul )
		{
			IntPtr	hwndischild = IntPtr.Zero;
			IntPtr  hWnd = IntPtr.Zero;
			string classref = "MainWindow";
			string szText;
			bool	bFileTransfered = false;

			int selectedTrade;
			do 
			{
				hWnd = NativeWIN32.FindWindowEx( hwndischild, hWnd, classref, IntPtr.Zero );
				if ( hWnd.Equals( IntPtr.Zero ) == false )
				{
					NativeWIN32.STRINGBUFFER strBuf;
					NativeWIN32.GetWindowText(hWnd, out strBuf, 256);
					szText = strBuf.szText;
					if ( szText.Length > 0 )
					{
						selectedTrade = NativeWIN32.SendMessage(hWnd, 1037, 0, 0);
						switch ( selectedTrade )
						{
							case 6:			// NG
								selectedTrade = 4 ;
								break;
							default:
								break;
						}

						if (selectedTrade == (int)modul + 1 )
						{
							string fname = "sg2.cpw";
							string filepath = Path.GetTempPath() + fname;
							m_cpwDoc.SaveToFile(filepath);
							int atom = NativeWIN32.GlobalAddAtom(filepath);
							NativeWIN32.SendMessage(hWnd, 1034, atom, 0);
							NativeWIN32.GlobalDeleteAtom( atom );
							bFileTransfered = true;
							break;
						}
					}
				}
			} while(hWnd.Equals( IntPtr.Zero ) == false);
			return bFileTransfered;
		}
	}
}
