/*
 * Records whether the medium enters or leaves through one connection of a connection path. It is a
 * record of type 710.24 placed under a 710.23 path record. The connection is a link into record
 * type 970.01, and the direction is a one-letter code shown in a property grid.
 */
namespace Talrovel.VDI3805.Blatt29.Records
{
	using Talrovel.VDI3805;
	using Talrovel.VDI3805.Attributes;
	using Talrovel.VDI3805.Records;
	using Talrovel.VDI3805.Records.RecordLinks;
	using System;
	using System.ComponentModel;
	using System.Windows.Media;
	/// <summary>
	/// The fourth argument, 710.23, matches ParentRecord's type, so each direction entry belongs to
	/// one connection path.
	/// </summary>
	[VdiRecord(29, "710.24", "Stromrichtungsbezogene Formstück-Anschlussdaten (710.24)", "710.23", false, false)]
	public class StromrichtungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
	{
		protected override void InitializeProperties()
		{
		}

		[Browsable(false)]
		public AbmessungsbezogeneFormstückAnschlussdaten ParentRecord
		{
			get
			{
				return null;
			}
		}

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Index Satzart 970.01 eines beteiligten Anschlusses", false)]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLink IndexAnschluss
		{
			get
			{
				return this.GetIndexAnschlussLink();
			}
			set
			{
			}
		}
		/// <summary>
		/// According to the description, 'E' marks the connection where the medium enters and 'A'
		/// the one where it leaves.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(4, "Kennung, ob Medium-Eintritt oder -Austritt", false)]
		[Description("'E' = Eintritt; 'A' = Austritt")]
		public string Kennung
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		public override ImageSource Image
		{
			get
			{
				return null;
			}
		}

		private RecordLink GetIndexAnschlussLink()
		{
			return null;
		}
	}
}
