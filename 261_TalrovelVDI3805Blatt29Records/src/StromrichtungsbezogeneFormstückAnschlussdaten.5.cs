/*
 * Models record type 710.24, which marks one connection of a fitting as medium inlet or outlet. It
 * sits beneath a 710.23 record, reachable through ParentRecord. It declares two fields at
 * positions 3 and 4, whose key strings the public properties reuse for their reads and writes.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.Base;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
	/// <summary>
	/// The fourth argument, 710.23, is the record type of
	/// AbmessungsbezogeneFormstückAnschlussdaten, the class that ParentRecord casts to.
	/// </summary>
	[VdiRecord(29, "710.24", "Stromrichtungsbezogene Formstück-Anschlussdaten (710.24)", "710.23", false, false)]
	public class StromrichtungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
	{
		protected override void InitializeProperties()
		{
			new RecordLinkProperty(GetIndexAnschlussLink(), new NumberRange<int>(1, 2147483647), "Index Satzart 970.01 eines beteiligten Anschlusses")
			{
				Index = 3,
				Category = "Satzdaten",
				Description = "1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)"
			};
			new TextProperty("Kennung", "Kennung, ob Medium-Eintritt oder -Austritt")
			{
				Index = 4,
				Category = "Satzdaten",
				Description = "'E' = Eintritt; 'A' = Austritt"
			};
		}

		/// <summary>
		/// Yields null if the parent is absent or is not a 710.23 record.
		/// </summary>
		[Browsable(false)]
		public AbmessungsbezogeneFormstückAnschlussdaten ParentRecord => base.ParentRecordBase as AbmessungsbezogeneFormstückAnschlussdaten;

		[VdiDisplayName(3, "Index Satzart 970.01 eines beteiligten Anschlusses", false)]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLink IndexAnschluss
		{
			get
			{
				return GetLink("Index970.01");
			}
			set
			{
				SetLink("Index970.01", value);
			}
		}

		[VdiDisplayName(4, "Kennung, ob Medium-Eintritt oder -Austritt", false)]
		[Category("Satzdaten")]
		[Description("'E' = Eintritt; 'A' = Austritt")]
		public string Kennung
		{
			get
			{
				return GetText("Kennung");
			}
			set
			{
				SetText("Kennung", value);
			}
		}

		/// <summary>
		/// No icon is supplied for this record type.
		/// </summary>
		public override ImageSource Image => null;

		private RecordLink GetIndexAnschlussLink()
		{
			return base.MyRecordLinks.GetLink("Index970.01");
		}
	}
}
