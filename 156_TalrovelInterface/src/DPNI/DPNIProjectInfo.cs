using System.Runtime.InteropServices;

namespace Talrovel.Interface.DPNI
{	
	/// <summary>
	/// Summary description for DPNIProjectInfo.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	internal class DPNIProjectInfo :	IDPNIProjectInfo
	{
		private DPNIBase dpnibase = null;
		
		public DPNIProjectInfo(DPNIBase dpnibase)
		{
			this.dpnibase = dpnibase;
		}

		#region IDPNIProjectInfo Members

		/// <summary>
		/// Gets or sets the cover deckblatt is active or not.
		/// </summary>
		public bool Cover
		{
			get
			{
				return dpnibase.iBaseHost.HasDeckblatt;
			}
			set
			{
				dpnibase.iBaseHost.HasDeckblatt = value;
			}
		}

		/// <summary>
		/// Gets or sets the drawing zeichnung is active or not.
		/// </summary>
		public bool Drawing
		{
			get
			{
				return dpnibase.iBaseHost.HasZeichnung;
			}
			set
			{
				dpnibase.iBaseHost.HasZeichnung = value;
			}
		}

		/// <summary>
		/// Gets or sets the overview uebersicht is active or not.
		/// </summary>
		public bool Overview
		{
			get
			{
				return dpnibase.iBaseHost.HasUebersicht;
			}
			set
			{
				dpnibase.iBaseHost.HasUebersicht = value;
			}
		}

		/// <summary>
		/// Gets or sets the evaluation erfasst is active or not.
		/// </summary>
		public bool Evaluate
		{
			get
			{
				return dpnibase.iBaseHost.HasErfasst;
			}
			set
			{
				dpnibase.iBaseHost.HasErfasst = value;
			}
		}

		/// <summary>
		/// Gets or sets the calculation berechnet is active or not.
		/// </summary>
		public bool Calculate
		{
			get
			{
				return dpnibase.iBaseHost.HasBerechnet;
			}
			set
			{
				dpnibase.iBaseHost.HasBerechnet = value;
			}
		}

		/// <summary>
		/// Gets or sets the bill of quantity msz is active or not.
		/// </summary>
		public bool BillOfQuantity
		{
			get
			{
				return dpnibase.iBaseHost.HasMSZ;
			}
			set
			{
				dpnibase.iBaseHost.HasMSZ = value;
			}
		}

		/// <summary>
		/// Gets or sets the plot plott is active or not.
		/// </summary>
		public bool Plot
		{
			get
			{
				return dpnibase.iBaseHost.HasPlott;
			}
			set
			{
				dpnibase.iBaseHost.HasPlott = value;
			}
		}

		#endregion

	}
}
