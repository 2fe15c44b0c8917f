/*
 * Describes one connection path of a fitting as a record of type 710.23 under a 710.02 record. It
 * holds the from and to connections as links into record type 970.01, the pipe loss at each welded
 * end, the effective cross-section and the averaged Zeta coefficient for that path. Attributes
 * order, group, describe and mark required properties for a property grid.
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
	/// The fourth argument, 710.02, matches the record type returned by ParentRecord, which ties
	/// this record to its owning fitting record.
	/// </summary>
	[VdiRecord(29, "710.23", "Abmessungsbezogene Formstück-Anschlussdaten (710.23)", "710.02", false, false)]
	public class AbmessungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
	{
		protected override void InitializeProperties()
		{
		}

		/// <summary>
		/// Hidden from property grids so that the link to the owning record does not appear as a
		/// field.
		/// </summary>
		[Browsable(false)]
		public AbmessungsbezogeneFormstückdaten ParentRecord
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// The first VdiDisplayName argument is the running field number, and the Zeta name refers
		/// to fields 4 and 6 by these numbers. The upper bound 2147483647 equals int.MaxValue.
		/// </summary>
		[VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse", false)]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647; Identisch mit dem in Satzart 720 ausgewählten Index der Satzart 970")]
		public RecordLink Index970
		{
			get
			{
				// Shares GetIndexLink with IndexAnschlussVon, while IndexAnschlussNach uses its
				// own helper.
				return this.GetIndexLink();
			}
			set
			{
			}
		}

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses (von)", false)]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLink IndexAnschlussVon
		{
			get
			{
				return this.GetIndexLink();
			}
			set
			{
			}
		}
		[Category("Satzdaten")]
		[VdiDisplayName(5, "Rohrverlust an Anschluss (von) bei Schweißverbindungen", false)]
		public double? RohrverlustAnschlussVon
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		[VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses (nach)", false)]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLink IndexAnschlussNach
		{
			get
			{
				return this.GetIndexNachLink();
			}
			set
			{
			}
		}
		[VdiDisplayName(7, "Rohrverlust an Anschluss (nach) bei Schweißverbindungen", false)]
		[Category("Satzdaten")]
		public double? RohrverlustAnschlussNach
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		/// <summary>
		/// Turns a volume flow into velocity as w = V/A. For example, 0.001 m³/s through 0.0005 m²
		/// gives 2 m/s.
		/// </summary>
		[VdiDisplayName(8, "Effektiver mediumführender Querschnitt", false)]
		[Category("Satzdaten")]
		[Description("zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom")]
		public double? Querschnitt
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		/// <summary>
		/// Required. Using the velocity from Querschnitt, Zeta 0.5 with w = 2 m/s and density 1000
		/// kg/m³ gives dp = 0.5 * 4 * 1000/2 = 1000 Pa.
		/// </summary>
		[VdiRequiredValue, VdiDisplayName(9, "Gemittelter Verlustbeiwert (Zeta) des Formstücks vom Anschlussweg zwischen Lfd. Nr. 4 und Lfd. Nr. 6", false)]
		[Category("Satzdaten")]
		[Description("Zeta-Wert zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2")]
		public double? ZetaWert
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		/// <summary>
		/// Required short code for the single resistance, drawn from the table named in the
		/// description.
		/// </summary>
		[Description("Werte siehe VDI 3805 - Blatt 29 - Tabelle 2")]
		[Category("Satzdaten")]
		[VdiRequiredValue]
		[VdiDisplayName(10, "Kurzzeichen Einzelwiderstand", false)]
		public string Kurzzeichen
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

		private RecordLink GetIndexLink()
		{
			return null;
		}

		private RecordLink GetIndexNachLink()
		{
			return null;
		}
	}
}
