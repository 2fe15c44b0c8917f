/*
 * Holds one record of type 700 as nullable properties. Each property carries a VdiDisplayName
 * field number (4 to 39) and, where shown, the "Satzdaten" category, description and visibility
 * used by a property grid. Most setters only store their value, but a few do more. Armaturentyp
 * keeps an int field and an ArmaturenType field in step. Index160Kv and Index160Kvs read and write
 * slots 0 and 1 of Link. Each EinheitEinstellung setter copies its unit into the matching
 * Einstellung object when that object exists. InitializeProperties resets everything through these
 * setters, and ToString and ProductName build display text from the stored values.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Converters;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt02.Records
{
	/// <summary>
	/// Armaturen-Grunddaten (Satzart 700) 
	/// </summary>
	[VdiRecord(2, "700", "Armaturen-Grunddaten (700)", "110", true, false)]
	public class ArmaturenGrunddaten : Bauteildaten
	{
		/// <summary>
		/// Raw numeric form of field 4, hidden from the grid so that only the enum form below is
		/// edited there. The setter casts the int straight to ArmaturenType without checking it, so
		/// a value with no matching enum member is still stored in both fields.
		/// </summary>
		[VdiDisplayName(4, "Armaturentyp", false)]
		[Browsable(false)]
		public int? Armaturentyp
		{
			get
			{
				return armaturentyp;
			}
			set
			{
				armaturentyp = value;
				// A null type leaves armaturentyp null but sets the enum to its default member, so
				// reading ArmaturentypEnum alone cannot tell "unset" apart from that default.
				if (armaturentyp.HasValue)
				{
					armaturentypEnum = (ArmaturenType)armaturentyp.Value;
				}
				else
				{
					armaturentypEnum = default(ArmaturenType);
				}
			}
		}

		/// <summary>
		/// Grid-facing form of field 4. Setting it always writes the int back, so after any edit
		/// here Armaturentyp is no longer null.
		/// </summary>
		[DisplayName("04 - Armaturentyp")]
		[Description("1 bis 19, siehe Tabelle 1")]
		[Category("Satzdaten")]
		public ArmaturenType ArmaturentypEnum
		{
			get
			{
				return armaturentypEnum;
			}
			set
			{
				armaturentypEnum = value;
				// Writing the int here keeps both fields in step. Assigning armaturentypEnum
				// directly elsewhere would let the two values drift apart.
				armaturentyp = (int)value;
			}
		}

		/// <summary>
		/// Recomputed from the enum on every read and never stored, so it changes as soon as either
		/// Armaturentyp or ArmaturentypEnum is set.
		/// </summary>
		[Browsable(false)]
		public string ArmaturentypText => ArmaturentypEnum.DisplayName();

		[VdiDisplayName(5, "Nennweite DN", false)]
		[Category("Satzdaten")]
		[Description("Feld bei Neuanlage nicht verwenden (siehe lfd. Nr. 22 bis lfd. Nr. 23).")]
		public int? Nennweite
		{
			get
			{
				return nennweite;
			}
			set
			{
				nennweite = value;
			}
		}

		/// <summary>
		/// The ranges in the Description attributes of this and the following properties are only
		/// text for the grid. The setters store any value, including null and values outside the
		/// range.
		/// </summary>
		[VdiDisplayName(6, "kvs-Wert", "m³/h", false)]
		[Category("Satzdaten")]
		[Description("> 0.0")]
		public double? KVs
		{
			get
			{
				return kVs;
			}
			set
			{
				kVs = value;
			}
		}

		[Description("–60 bis 999 nach DIN EN 1333 (früher DIN 2401 - 1)")]
		[VdiDisplayName(7, "Maximale Betriebstemperatur TB", "°C", false)]
		[Category("Satzdaten")]
		public double? BetriebsTemperatur
		{
			get
			{
				return betriebsTemperatur;
			}
			set
			{
				betriebsTemperatur = value;
			}
		}

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Maximaler Betriebsdruck (Arbeitsdruck) ps", "hPa", false)]
		[Description("0 bis 100 000 z.B. '600','1600', ...")]
		public double? BetriebsDruck
		{
			get
			{
				return betriebsDruck;
			}
			set
			{
				betriebsDruck = value;
			}
		}

		[Description("0 bis 100 000 nach VDMA 24 199")]
		[Category("Satzdaten")]
		[VdiDisplayName(9, "Maximal zulässiger Differenzdruck Δpmax (über dem Ventil)", "hPa", false)]
		public double? MaxP
		{
			get
			{
				return maxP;
			}
			set
			{
				maxP = value;
			}
		}

		/// <summary>
		/// Field 10 is slot 0 of Link. It reads null when Link itself is null, and also whenever
		/// slot 0 holds null.
		/// </summary>
		[VdiDisplayName(10, "Index Antrieb aus Satzart 160 für kv-Wert", false)]
		[Description("1 bis 999 oder leer")]
		[Category("Satzdaten")]
		public RecordLink Index160Kv
		{
			get
			{
				if (Link == null)
				{
					return null;
				}
				return Link[0];
			}
			// The setter is private and used only by InitializeProperties in this class. When Link
			// is null the assignment is dropped without any error.
			private set
			{
				if (Link != null)
				{
					Link[0] = value;
				}
			}
		}

		/// <summary>
		/// Field 11 is slot 1 of Link and follows the same null rules as Index160Kv. The two
		/// indices must stay at 0 and 1 so that each field reads and writes its own link.
		/// </summary>
		[VdiDisplayName(11, "Index Antrieb auf Satzart 160 für kVs-Wert", false)]
		[Description("1 bis 999 oder leer")]
		[Category("Satzdaten")]
		public RecordLink Index160Kvs
		{
			get
			{
				if (Link == null)
				{
					return null;
				}
				return Link[1];
			}
			private set
			{
				if (Link != null)
				{
					Link[1] = value;
				}
			}
		}

		[VdiDisplayName(12, "Index Gehäuseform aus Satzart 200", false)]
		[Description("1 bis 999 oder leer")]
		[Category("Satzdaten")]
		public double? Gehäuseform200
		{
			get
			{
				return gehäuseform200;
			}
			set
			{
				gehäuseform200 = value;
			}
		}

		[VdiDisplayName(13, "Voreinstellbar/Einsatz", false)]
		[Description("1=Ja; 0=Nein")]
		[Category("Satzdaten")]
		public int? Voreinstellbar
		{
			get
			{
				return voreinstellbar;
			}
			set
			{
				voreinstellbar = value;
			}
		}

		/// <summary>
		/// Fields 14 to 22 share one pattern: each stores its unit string and copies it into one of
		/// the Einstellung objects A to I.
		/// </summary>
		[VdiDisplayName(14, "Einheit A der Einstellung in Satzart 710.01", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungA
		{
			get
			{
				return einheitEinstellungA;
			}
			set
			{
				einheitEinstellungA = value;
				// The null-conditional call means that, if EinstellungA is absent when the unit is
				// set, only the local field changes. This setter does not push the unit into an
				// EinstellungA attached later. The property name "Einheit" is passed as a string
				// through nameof, so renaming Einheit stays consistent.
				EinstellungA?.SetValue(nameof(EinstellungA.Einheit), einheitEinstellungA);
			}
		}

		[VdiDisplayName(15, "Einheit B der Einstellung in Satzart 710.02", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungB
		{
			get
			{
				return einheitEinstellungB;
			}
			set
			{
				einheitEinstellungB = value;
				EinstellungB?.SetValue(nameof(EinstellungB.Einheit), einheitEinstellungB);
			}
		}

		[VdiDisplayName(16, "Einheit C der Einstellung in Satzart 710.03", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungC
		{
			get
			{
				return einheitEinstellungC;
			}
			set
			{
				einheitEinstellungC = value;
				EinstellungC?.SetValue(nameof(EinstellungC.Einheit), einheitEinstellungC);
			}
		}

		[VdiDisplayName(17, "Einheit D der Einstellung in Satzart 710.04", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungD
		{
			get
			{
				return einheitEinstellungD;
			}
			set
			{
				einheitEinstellungD = value;
				EinstellungD?.SetValue(nameof(EinstellungD.Einheit), einheitEinstellungD);
			}
		}

		/// <summary>
		/// The "&gt; 0" description sits on a string property here and on F. It is display text
		/// only and is not parsed or checked.
		/// </summary>
		[VdiDisplayName(18, "Einheit E der Einstellung in Satzart 710.07", false)]
		[Category("Satzdaten")]
		[Description("> 0")]
		public string EinheitEinstellungE
		{
			get
			{
				return einheitEinstellungE;
			}
			set
			{
				einheitEinstellungE = value;
				EinstellungE?.SetValue(nameof(EinstellungE.Einheit), einheitEinstellungE);
			}
		}

		[VdiDisplayName(19, "Einheit F der Einstellung in Satzart 710.08", false)]
		[Category("Satzdaten")]
		[Description("> 0")]
		public string EinheitEinstellungF
		{
			get
			{
				return einheitEinstellungF;
			}
			set
			{
				einheitEinstellungF = value;
				EinstellungF?.SetValue(nameof(EinstellungF.Einheit), einheitEinstellungF);
			}
		}

		[VdiDisplayName(20, "Einheit G der Einstellung in Satzart 710.09", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungG
		{
			get
			{
				return einheitEinstellungG;
			}
			set
			{
				einheitEinstellungG = value;
				EinstellungG?.SetValue(nameof(EinstellungG.Einheit), einheitEinstellungG);
			}
		}

		[VdiDisplayName(21, "Einheit H der Einstellung in Satzart 710.10", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungH
		{
			get
			{
				return einheitEinstellungH;
			}
			set
			{
				einheitEinstellungH = value;
				EinstellungH?.SetValue(nameof(EinstellungH.Einheit), einheitEinstellungH);
			}
		}

		[VdiDisplayName(22, "Einheit I der Einstellung in Satzart 710.11", false)]
		[Category("Satzdaten")]
		public string EinheitEinstellungI
		{
			get
			{
				return einheitEinstellungI;
			}
			set
			{
				einheitEinstellungI = value;
				EinstellungI?.SetValue(nameof(EinstellungI.Einheit), einheitEinstellungI);
			}
		}

		[VdiDisplayName(23, "Mindestdifferenzdruck für Messwerteinrichtung", false)]
		[Category("Satzdaten")]
		[Description("–9999 bis 100 000")]
		public double? Mindestdifferenzdruck
		{
			get
			{
				return mindestdifferenzdruck;
			}
			set
			{
				mindestdifferenzdruck = value;
			}
		}

		[VdiDisplayName(24, "Maximaldifferenzdruck für Messwerteinrichtung", false)]
		[Category("Satzdaten")]
		[Description("–9999 bis 100 000")]
		public double? Maximaldifferenzdruck
		{
			get
			{
				return maximaldifferenzdruck;
			}
			set
			{
				maximaldifferenzdruck = value;
			}
		}

		[VdiDisplayName(25, "Masse (netto)", "kg", false)]
		[Category("Satzdaten")]
		[Description("> 0")]
		public double? MasseNetto
		{
			get
			{
				return masseNetto;
			}
			set
			{
				masseNetto = value;
			}
		}

		[VdiDisplayName(26, "Produktbeschreibung", false)]
		[Category("Satzdaten")]
		public string Produktbeschreibung
		{
			get
			{
				return produktbeschreibung;
			}
			set
			{
				produktbeschreibung = value;
			}
		}

		[VdiDisplayName(27, "Nennweitensystem", false)]
		[Category("Satzdaten")]
		[Description("> 0")]
		public string Nennweitensystem
		{
			get
			{
				return nennweitensystem;
			}
			set
			{
				nennweitensystem = value;
			}
		}

		[VdiDisplayName(28, "Nennmaß", false)]
		[Category("Satzdaten")]
		[Description("z. B. '15'")]
		public string Nennmaß
		{
			get
			{
				return nennmaß;
			}
			set
			{
				nennmaß = value;
			}
		}

		[VdiDisplayName(29, "Nenndrucksystem", false)]
		[Category("Satzdaten")]
		[Description("'ISO PN' nach ISO, 'Class' nach ANSI,'PN' nach DIN")]
		public string Nenndrucksystem
		{
			get
			{
				return nenndrucksystem;
			}
			set
			{
				nenndrucksystem = value;
			}
		}

		[VdiDisplayName(30, "Nenndruck", false)]
		[Category("Satzdaten")]
		[Description("0 bis 160, z. B. '16'")]
		public string Nenndruck
		{
			get
			{
				return nenndruck;
			}
			set
			{
				nenndruck = value;
			}
		}

		[VdiDisplayName(31, "Schließdruck Δps ", "hPa", false)]
		[Category("Satzdaten")]
		[Description("0 bis 100 000 nach VDMA 24 199")]
		public double? Schließdruck
		{
			get
			{
				return schließdruck;
			}
			set
			{
				schließdruck = value;
			}
		}

		[VdiDisplayName(32, "Zulässiger Druck ps", "hPa", false)]
		[Category("Satzdaten")]
		[Description("0 bis 100 000 z.B. '600', '1600', '2760', '4140'")]
		public double? ZulässigerDruck
		{
			get
			{
				return zulässigerDruck;
			}
			set
			{
				zulässigerDruck = value;
			}
		}

		[VdiDisplayName(33, "Mindest-Betriebstemperatur TB", "°C", false)]
		[Category("Satzdaten")]
		[Description("–60 bis 999 nach DIN EN 1333")]
		public double? MindestBetriebstemperatur
		{
			get
			{
				return mindestBetriebstemperatur;
			}
			set
			{
				mindestBetriebstemperatur = value;
			}
		}

		[VdiDisplayName(34, "Regelbereich des Differenzdruck (von … bis)", "kPa", false)]
		[Category("Satzdaten")]
		public string RegelbereichDesDifferenzdruck
		{
			get
			{
				return regelbereichDesDifferenzdruck;
			}
			set
			{
				regelbereichDesDifferenzdruck = value;
			}
		}

		[VdiDisplayName(35, "Mess- bzw. Regelbereich des Durchflussbereich (von … bis)", "l/h", false)]
		[Category("Satzdaten")]
		public string MessRegelbereichDesDurchflussbereich
		{
			get
			{
				return messRegelbereichDesDurchflussbereich;
			}
			set
			{
				messRegelbereichDesDurchflussbereich = value;
			}
		}

		/// <summary>
		/// Field 36 stores the raw code listed in the Description (1, 2 or 3). Unlike Armaturentyp,
		/// it has no enum mirror, so no mapping is kept in step.
		/// </summary>
		[VdiDisplayName(36, "Regelcharakteristik der Armatur", false)]
		[Category("Satzdaten")]
		[Description("1 = keine; 2 = stetig; 3 = 2 - Punkt")]
		public int? MasseRegelcharakteristikNetto
		{
			get
			{
				return masseRegelcharakteristikNetto;
			}
			set
			{
				masseRegelcharakteristikNetto = value;
			}
		}

		[VdiDisplayName(37, "Zeta-Wert (ζ )", false)]
		[Category("Satzdaten")]
		[Description("gültig nur für Armaturentyp 11")]
		public double? ZetaWert
		{
			get
			{
				return zetaWert;
			}
			set
			{
				zetaWert = value;
			}
		}

		[VdiDisplayName(38, "Einbaulage", false)]
		[Category("Satzdaten")]
		[Description("siehe Tabelle 2")]
		public int? Einbaulage
		{
			get
			{
				return einbaulage;
			}
			set
			{
				einbaulage = value;
			}
		}

		/// <summary>
		/// ProductName reads this flag. Only the exact value 1 switches it, while null, 0 or any
		/// other value leave it on Produktbeschreibung.
		/// </summary>
		[VdiDisplayName(39, "Armaturentyp über Funktion berechnen", false)]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public int? ArmaturentypÜberFunktionBerechnen
		{
			get
			{
				return armaturentypÜberFunktionBerechnen;
			}
			set
			{
				armaturentypÜberFunktionBerechnen = value;
			}
		}

		/// <summary>
		/// Resets every field by going through the property setters rather than the backing fields,
		/// so their side effects run as well. Armaturentyp also resets the enum to its default
		/// member. The Index setters write null into Link slots 0 and 1 when Link exists. Each
		/// Einheit setter pushes null into any Einstellung object already present.
		/// </summary>
		protected override void InitializeProperties()
		{
			Armaturentyp = null;
			Nennweite = null;
			KVs = null;
			BetriebsTemperatur = null;
			BetriebsDruck = null;
			MaxP = null;
			// Only this class can reach the private setter. When Link is null at this point the
			// slot stays untouched.
			Index160Kv = null;
			Index160Kvs = null;
			Gehäuseform200 = null;
			Voreinstellbar = null;
			EinheitEinstellungA = null;
			EinheitEinstellungB = null;
			EinheitEinstellungC = null;
			EinheitEinstellungD = null;
			EinheitEinstellungE = null;
			EinheitEinstellungF = null;
			EinheitEinstellungG = null;
			EinheitEinstellungH = null;
			EinheitEinstellungI = null;
			Mindestdifferenzdruck = null;
			Maximaldifferenzdruck = null;
			MasseNetto = null;
			Produktbeschreibung = null;
			Nennweitensystem = null;
			Nennmaß = null;
			Nenndrucksystem = null;
			Nenndruck = null;
			Schließdruck = null;
			ZulässigerDruck = null;
			MindestBetriebstemperatur = null;
			RegelbereichDesDifferenzdruck = null;
			MessRegelbereichDesDurchflussbereich = null;
			MasseRegelcharakteristikNetto = null;
			ZetaWert = null;
			Einbaulage = null;
			ArmaturentypÜberFunktionBerechnen = null;
		}

		/// <summary>
		/// Joins nominal width, kvs value and ProductName with colons. For example, 15, 2.5 and
		/// "Ventil" give "15:2.5:Ventil", and all-null values give "::". Doubles use the current
		/// culture, so 2.5 may appear as "2,5".
		/// </summary>
		public override string ToString() => $"{Nennweite}:{KVs}:{ProductName}";

		/// <summary>
		/// Returns the same resource image for every instance, whatever the field values are.
		/// </summary>
		public override ImageSource Image => Properties.Resources.ImageSource700;

		/// <summary>
		/// When the flag is 1, a fixed literal text replaces the description. In every other case,
		/// including null, Produktbeschreibung is returned as it stands and may be null.
		/// </summary>
		[Browsable(false)]
		public string ProductName => ArmaturentypÜberFunktionBerechnen == 1 ? "Insert (ArmaturentypÜberFunktionBerechnenEnum)" : Produktbeschreibung;

		/// <summary>
		/// Backing fields for the properties above. armaturentyp and armaturentypEnum are only kept
		/// in step by the two property setters, so code in this class should assign through those
		/// setters.
		/// </summary>
		private int? armaturentyp;
		private ArmaturenType armaturentypEnum;
		private int? nennweite;
		private double? kVs;
		private double? betriebsTemperatur;
		private double? betriebsDruck;
		private double? maxP;
		/// <summary>
		/// Stored as double even though its grid description gives an index range of 1 to 999.
		/// Values are kept as given with no rounding.
		/// </summary>
		private double? gehäuseform200;
		private int? voreinstellbar;
		private string einheitEinstellungA;
		private string einheitEinstellungB;
		private string einheitEinstellungC;
		private string einheitEinstellungD;
		private string einheitEinstellungE;
		private string einheitEinstellungF;
		private string einheitEinstellungG;
		private string einheitEinstellungH;
		private string einheitEinstellungI;
		private double? mindestdifferenzdruck;
		private double? maximaldifferenzdruck;
		private double? masseNetto;
		private string produktbeschreibung;
		private string nennweitensystem;
		private string nennmaß;
		private string nenndrucksystem;
		private string nenndruck;
		private double? schließdruck;
		private double? zulässigerDruck;
		private double? mindestBetriebstemperatur;
		private string regelbereichDesDifferenzdruck;
		private string messRegelbereichDesDurchflussbereich;
		/// <summary>
		/// Backing field for field 36, the control characteristic code, named as the property
		/// above.
		/// </summary>
		private int? masseRegelcharakteristikNetto;
		private double? zetaWert;
		private int? einbaulage;
		/// <summary>
		/// The flag read by ProductName. It stays null after InitializeProperties until it is set.
		/// </summary>
		private int? armaturentypÜberFunktionBerechnen;
	}
}
