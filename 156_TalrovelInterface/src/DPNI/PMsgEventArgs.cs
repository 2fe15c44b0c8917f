/*
 * Data carriers that PMsg fills from window message parameters before raising its events. Integer
 * fields start at -1, so any property PMsg does not set reads -1, and section-type fields keep the
 * enum's default value.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    /// <summary>
	/// Summary description for ScrollToSectionEventArgs.
	/// </summary>
	[ComVisible(false)]
	internal class ScrollToSectionEventArgs : System.EventArgs
	{
		private int sectionNo = -1;
		private SectionType secType;

		public ScrollToSectionEventArgs()
		{}

		public int SectionNo
		{
			get{return sectionNo;}
			set{sectionNo = value;}
		}

		public SectionType SecType
		{
			get{return secType;}
			set{secType = value;}
		}		
	}

	/// <summary>
	/// Summary description for SelectSectionEventArgs.
	/// </summary>
	[ComVisible(false)]
	internal class SelectSectionEventArgs : System.EventArgs
	{
		private int sectionNo = -1;
		private SectionType secType;

		public SelectSectionEventArgs()
		{}

		public int SectionNo
		{
			get{return sectionNo;}
			set{sectionNo = value;}
		}

		public SectionType SecType
		{
			get{return secType;}
			set{secType = value;}
		}
	}

	/// <summary>
	/// Summary description for SelectSymbolEventArgs.
	/// </summary>
	[ComVisible(false)]
	internal class SelectSymbolEventArgs : System.EventArgs
	{
		/// <summary>
		/// symID starts as an empty string, not null; PMsg overwrites it with the text read from
		/// the global atom.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		private string symID = string.Empty;

		public SelectSymbolEventArgs()
		{}

		public string SymID
		{
			get{return symID;}
			set{symID = value;}
		}		
	}

	/// <summary>
	/// Summary description for ScrollToFlowPathEventArgs.
	/// </summary>
	[ComVisible(false)]
	internal class ScrollToFlowPathEventArgs : System.EventArgs
	{
		private int flowPathNo = -1;
		/// <summary>
		/// PMsg sets only FlowPathNo on this type, so SecType always keeps the enum's default value
		/// in the events PMsg raises.
		/// </summary>
		private SectionType secType;

		public ScrollToFlowPathEventArgs()
		{}

		public int FlowPathNo
		{
			get{return flowPathNo;}
			set{flowPathNo = value;}
		}

		public SectionType SecType
		{
			get{return secType;}
			set{secType = value;}
		}
	}

	[ComVisible(false)]
	internal class SelectFlowPathSectionEventArgs : System.EventArgs
	{
		/// <summary>
		/// FlowPathNo arrives already incremented by one from WParam, while SectionNo is LParam
		/// unchanged.
		/// </summary>
		private int flowPathNo = -1;
		private int sectionNo = -1;

		public SelectFlowPathSectionEventArgs()
		{}

		public int FlowPathNo
		{
			get{return flowPathNo;}
			set{flowPathNo = value;}
		}

		public int SectionNo
		{
			get{return sectionNo;}
			set{sectionNo = value;}
		}
	}

	[ComVisible(false)]
	internal class ChangeSymbolEventArgs : System.EventArgs
	{
		/// <summary>
		/// PMsg fills Index from WParam and Type from LParam of the WM_CHANGESYMBOL message.
		/// </summary>
		private int type = -1;
		private int index = -1;

		public ChangeSymbolEventArgs()
		{}

		public int Type
		{
			get{return type;}
			set{type = value;}
		}

		public int Index
		{
			get{return index;}
			set{index = value;}
		}
	}
}
