/*
 * Converts custom window messages sent to a top-most form into .NET events. WndProc switches on
 * the message id, copies WParam and LParam into a matching event-args object, and calls the
 * matching On... raiser. The data carried includes section numbers and types, flow path numbers,
 * symbol index and type, or a symbol ID read from a global atom. Messages it recognizes are
 * consumed and never reach the base form's handler. Any other message is passed on to
 * base.WndProc, and a handler attached after a message arrives does not see that message.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DPNI
{
	/// <summary>
	/// Summary description for PMsg.
	/// </summary>
	[ComVisible(false)]
	internal class PMsg : System.Windows.Forms.Form
	{
		// Windows Form Designer generated code	
		private System.ComponentModel.Container components = null;		

		// Declarations public events
		public event ScrollToSectionEventHandler  ScrollToSection = null;
		public event SelectSectionEventHandler SelectSection = null;
		public event SelectSymbolEventHandler SelectSymbol = null;
		public event ScrollToFlowPathEventHandler ScrollToFlowPath = null;
		public event SelectFlowPathSectionEventHandler SelectFlowPathSection = null;
		public event EventHandler CloseSectionData = null;
		public event EventHandler CloseFlowPathData = null;
		public event EventHandler CloseAdjustList = null;
		public event ChangeSymbolEventHandler ChangeSymbolData = null;

		/// <summary>
		/// GlobalGetAtomName copies the string stored under a global atom into the buffer and
		/// returns the number of characters copied, or zero if the lookup fails; WM_SELECT uses it
		/// so a symbol ID string can arrive through an integer message parameter.
		/// </summary>
		[DllImport("kernel32.dll",SetLastError = true,CharSet = CharSet.Auto)]
		static extern int GlobalGetAtomName(int nAtom,StringBuilder lpBuffer,int nSize);

		public PMsg()
		{			
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 310);
			this.Name = "PMsg";
			this.Text = "PMsg";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Every handled case ends with break or return and never calls base.WndProc, so the form's
		/// default processing does not see these messages.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			ScrollToSectionEventArgs e1 = null;
			SelectSectionEventArgs e2  = null;
			SelectSymbolEventArgs e3 = null;
			StringBuilder sb = null;
			int Size = 128;
			ScrollToFlowPathEventArgs e4 = null;
			SelectFlowPathSectionEventArgs e5 = null;
			ChangeSymbolEventArgs e6 = null;

			SelectSectionEventArgs e7 = null;
			ScrollToFlowPathEventArgs e8 = null;
			IntPtr p = IntPtr.Zero;

			switch(m.Msg)
			{
				case (int)WINDOWSMSGS.WM_GOTOSECTION:
					e1 = new ScrollToSectionEventArgs();
					// WParam holds the section number and LParam the numeric SectionType value;
					// the cast accepts any integer, so an undefined value still reaches handlers
					// as a bare number.
					e1.SectionNo = m.WParam.ToInt32();
					e1.SecType = (SectionType)m.LParam.ToInt32();
					OnScrollToSection(this,e1);
					break;

				case (int)WINDOWSMSGS.WM_SELECTSECTION:
					e2 = new SelectSectionEventArgs();
					e2.SectionNo = m.WParam.ToInt32();
					e2.SecType = (SectionType)m.LParam.ToInt32();
															
					OnSelectSection(this,e2);
					break;

				case (int)WINDOWSMSGS.WM_SELECT:
					e3 = new SelectSymbolEventArgs();
					// Size is set to the builder's 128-character capacity and passed as the buffer
					// size.
					Size = 128;
					sb = new StringBuilder(Size);					
					p = m.WParam;					
					// The returned length overwrites Size, but SymID is taken from the builder's
					// content; if the atom lookup fails, nothing is copied and SymID is an empty
					// string.
					Size = GlobalGetAtomName(p.ToInt32(),sb,Size);
					e3.SymID = sb.ToString();
					OnSelectSymbol(this,e3);
					break;

				case (int)WINDOWSMSGS.WM_GOTOFLOWPATH:
					
					e4 = new ScrollToFlowPathEventArgs();
					e4.FlowPathNo = m.WParam.ToInt32();
					OnScrollToFlowPath(this,e4);
					break;

				case (int)WINDOWSMSGS.WM_SELECTFLOWPATHSECTION:
					e5 = new SelectFlowPathSectionEventArgs();
					// The incoming number is shifted up by one, e.g. WParam 2 gives FlowPathNo 3,
					// while WM_GOTOFLOWPATH passes WParam through unchanged.
					e5.FlowPathNo = m.WParam.ToInt32()+1;
					e5.SectionNo = m.LParam.ToInt32(); 
					OnSelectFlowPathSection(this,e5);
					break;

				case (int)WINDOWSMSGS.WM_CLOSESECTIONDATA:
					OnCloseSectionData(this,new EventArgs());
					break;

				case (int)WINDOWSMSGS.WM_CLOSEFLOWPATHDATA:
					OnCloseFlowPathData(this,new EventArgs());
					break;

				case (int)WINDOWSMSGS.WM_CHANGESYMBOL:
					e6 = new ChangeSymbolEventArgs();
					e6.Index = m.WParam.ToInt32();
					e6.Type = m.LParam.ToInt32();
					OnChangeSymbolData(this,e6);
					break;

				case (int)WINDOWSMSGS.WM_APPCOMMAND:					
					p = m.WParam;
					// For this message the command id is read from WParam and the target number
					// from LParam; unknown commands return at once, reaching neither an event nor
					// base.WndProc.
					switch(p.ToInt32())
					{
							// Navigation in flow path
						case (int)WINDOWSMSGS.APPCOMMAND_GOTOFLOWPATH:
							e8 = new ScrollToFlowPathEventArgs();
							e8.FlowPathNo = m.LParam.ToInt32();
							OnScrollToFlowPath(this,e8);
							break;

							// Navigation in document section
						case (int)WINDOWSMSGS.APPCOMMAND_GOTODOCUMENTSECTION:
							e7 = new SelectSectionEventArgs();
							e7.SectionNo = m.LParam.ToInt32();
							// The section type is fixed to SectionType.Number here, whereas
							// WM_SELECTSECTION takes it from LParam.
							e7.SecType = SectionType.Number;
							OnSelectSection(this,e7);
							break;

						default:
							return;										
					}
					break;

				case (int)WINDOWSMSGS.WM_CLOSEADJUSTLIST:
					OnCloseAdjustList(this,new EventArgs());
					break;

				default:
					base.WndProc(ref m);
					return;
			}
		}

		// protected event raisers
		protected void OnScrollToSection(object sender,ScrollToSectionEventArgs e)
		{
			// Each raiser invokes its event only when a handler is attached; with none, the
			// message is still consumed and nothing further happens.
			if(ScrollToSection != null)			
				ScrollToSection(sender,e);			
		}

		protected void OnSelectSection(object sender,SelectSectionEventArgs e)
		{
			if(SelectSection != null)
				SelectSection(sender,e);
		}

		protected void OnSelectSymbol(object sender,SelectSymbolEventArgs e)
		{
			if(SelectSymbol != null)
				SelectSymbol(sender,e);
		}

		protected void OnScrollToFlowPath(object sender,ScrollToFlowPathEventArgs e)
		{
			if(ScrollToFlowPath != null)
				ScrollToFlowPath(sender,e);
		}

		protected void OnSelectFlowPathSection(object sender,SelectFlowPathSectionEventArgs e)
		{
			if(SelectFlowPathSection != null)
				SelectFlowPathSection(sender,e);
		}

		protected void OnCloseSectionData(object sender,EventArgs e)
		{
			if(CloseSectionData != null)
				CloseSectionData(sender,e);
		}

		protected void OnCloseFlowPathData(object sender,EventArgs e)
		{
			if(CloseFlowPathData != null)
				CloseFlowPathData(sender,e);
		}

		protected void OnCloseAdjustList(object sender,EventArgs e)
		{
			if(CloseAdjustList != null)
				CloseAdjustList(sender,e);
		}

		protected void OnChangeSymbolData(object sender,ChangeSymbolEventArgs e)
		{
			if(ChangeSymbolData != null)
				ChangeSymbolData(sender,e);
		}
	}
}
