/*
 * Models record type 710.23 of sheet 29, the per-dimension connection data of a fitting, which
 * sits beneath a parent record and links to connection records. InitializeProperties declares each
 * field with its position, link target or key, and value range. The public properties read and
 * write the same values through GetLink/SetLink, GetNumber/SetNumber and GetText/SetText, keyed by
 * the same strings. Because of this, the key strings used in the declarations and in the accessors
 * must stay identical.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.Base;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
	[VdiRecord(29, "710.23", "Abmessungsbezogene Formstück-Anschlussdaten (710.23)", "710.02", false, false)]
	public class AbmessungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
	{
		/// <summary>
		/// Each declared Index must equal the position in the matching VdiDisplayName attribute,
		/// from 3 for Index970 up to 10 for Kurzzeichen. The constructed objects are not assigned
		/// to any variable here.
		/// </summary>
		protected override void InitializeProperties()
		{
			// Link indices are limited to 1 through 2147483647, the largest int, so zero and
			// negative indices fall outside the range.
			new RecordLinkProperty(GetIndex970Link(), new NumberRange<int>(1, 2147483647), "Index Satzart 970 aller beteiligten Anschlüsse")
			{
				Index = 3,
				Category = "Satzdaten"
			};
			new RecordLinkProperty(GetIndexAnschlussVonLink(), new NumberRange<int>(1, 2147483647), "Index Satzart 970.01 des Anschlusses (von)")
			{
				Index = 4,
				Category = "Satzdaten",
				Description = "1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)"
			};
			new NumberProperty<double>("RohrverlustAnschlussVon", "Rohrverlust an Anschluss (von) bei Schweißverbindungen")
			{
				Index = 5,
				Category = "Satzdaten"
			};
			// The (nach) link is fetched inline with the same key that IndexAnschlussNach uses,
			// rather than through a helper like the two links above.
			new RecordLinkProperty(base.MyRecordLinks.GetLink("Index970.01 (nach)"), new NumberRange<int>(1, 2147483647), "Index Satzart 970.01 des Anschlusses (nach)")
			{
				Index = 6,
				Category = "Satzdaten"
			};
			new NumberProperty<double>("RohrverlustAnschlussNach", "Rohrverlust an Anschluss (nach) bei Schweißverbindungen")
			{
				Index = 7,
				Category = "Satzdaten"
			};
			// The flow velocity follows as w = volume flow / cross-section, so 0.002 m³/s through
			// 0.001 m² gives w = 2 m/s.
			new NumberProperty<double>("Querschnitt", "Effektiver mediumführender Querschnitt")
			{
				Index = 8,
				Category = "Satzdaten",
				Description = "zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom"
			};
			// With w from the cross-section, Zeta 0.5, w = 2 m/s and density 1000 kg/m³ give dp =
			// 0.5 · 4 · 1000 / 2 = 1000 Pa along the path from position 4 (von) to position 6
			// (nach).
			new NumberProperty<double>("ZetaWert", "Gemittelter Verlustbeiwert (Zeta) des Formstücks vom Anschlussweg zwischen Lfd. Nr. 4 und Lfd. Nr. 6")
			{
				Index = 9,
				Category = "Satzdaten",
				Description = "Zeta-Wert zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2"
			};
			new TextProperty("Kurzzeichen", "Kurzzeichen Einzelwiderstand")
			{
				Index = 10,
				Category = "Satzdaten",
				Description = "Werte siehe VDI 3805"
			};
		}

		/// <summary>
		/// Hidden from property grids; the as cast yields null when the parent is missing or is not
		/// an AbmessungsbezogeneFormstückdaten.
		/// </summary>
		[Browsable(false)]
		public AbmessungsbezogeneFormstückdaten ParentRecord => base.ParentRecordBase as AbmessungsbezogeneFormstückdaten;

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse", false)]
		[Description("1 bis 2147483647; Identisch mit dem in Satzart 720 ausgewählten Index der Satzart 970")]
		public RecordLink Index970
		{
			get
			{
				return GetLink("Index970");
			}
			set
			{
				SetLink("Index970", value);
			}
		}

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses (von)", false)]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLink IndexAnschlussVon
		{
			get
			{
				return GetLink("Index970.01 (von)");
			}
			set
			{
				SetLink("Index970.01 (von)", value);
			}
		}

		/// <summary>
		/// Reads and writes the value under the same key as the NumberProperty declared at position
		/// 5; the nullable type allows a missing value.
		/// </summary>
		[VdiDisplayName(5, "Rohrverlust an Anschluss (von) bei Schweißverbindungen", false)]
		[Category("Satzdaten")]
		public double? RohrverlustAnschlussVon
		{
			get
			{
				return GetNumber<double>("RohrverlustAnschlussVon");
			}
			set
			{
				SetNumber("RohrverlustAnschlussVon", value);
			}
		}

		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		[Category("Satzdaten")]
		[VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses (nach)", false)]
		public RecordLink IndexAnschlussNach
		{
			get
			{
				return GetLink("Index970.01 (nach)");
			}
			set
			{
				SetLink("Index970.01 (nach)", value);
			}
		}

		[VdiDisplayName(7, "Rohrverlust an Anschluss (nach) bei Schweißverbindungen", false)]
		[Category("Satzdaten")]
		public double? RohrverlustAnschlussNach
		{
			get
			{
				return GetNumber<double>("RohrverlustAnschlussNach");
			}
			set
			{
				SetNumber("RohrverlustAnschlussNach", value);
			}
		}

		[Description("zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom")]
		[Category("Satzdaten")]
		[VdiDisplayName(8, "Effektiver mediumführender Querschnitt", false)]
		public double? Querschnitt
		{
			get
			{
				return GetNumber<double>("Querschnitt");
			}
			set
			{
				SetNumber("Querschnitt", value);
			}
		}

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Gemittelter Verlustbeiwert (Zeta) des Formstücks vom Anschlussweg zwischen Lfd. Nr. 4 und Lfd. Nr. 6", false)]
		[Description("Zeta-Wert zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2")]
		public double? ZetaWert
		{
			get
			{
				return GetNumber<double>("ZetaWert");
			}
			set
			{
				SetNumber("ZetaWert", value);
			}
		}

		[Description("Werte siehe VDI 3805 - Blatt 29 - Tabelle 2")]
		[VdiDisplayName(10, "Kurzzeichen Einzelwiderstand", false)]
		[Category("Satzdaten")]
		public string Kurzzeichen
		{
			get
			{
				return GetText("Kurzzeichen");
			}
			set
			{
				SetText("Kurzzeichen", value);
			}
		}

		/// <summary>
		/// No icon is supplied for this record type.
		/// </summary>
		public override ImageSource Image => null;

		/// <summary>
		/// Both helpers look the link up in MyRecordLinks by the key string that the matching
		/// property accessor also uses.
		/// </summary>
		private RecordLink GetIndex970Link()
		{
			return base.MyRecordLinks.GetLink("Index970");
		}

		private RecordLink GetIndexAnschlussVonLink()
		{
			return base.MyRecordLinks.GetLink("Index970.01 (von)");
		}
	}
}
