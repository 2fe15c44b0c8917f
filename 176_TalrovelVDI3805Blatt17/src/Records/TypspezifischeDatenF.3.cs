/*
 * Holds record type 710.06 of sheet 17, the meter data below parent type "700". Nominal size,
 * pressure loss, flow limits, measuring principle, coded choices and display range each sit in a
 * nullable property, so an absent field stays null. Fields 15 to 18 are kept, but their
 * descriptions say they are no longer to be used.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

using Talrovel.VDI3805;
using Talrovel.VDI3805.Datatypes;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.ChangeTracking;
using Talrovel.VDI3805.Records.Vdi3805Tables;

using Blatt17Record = Talrovel.VDI3805.Blatt17.Records.VentilGrunddaten;

namespace Talrovel.VDI3805.Blatt17.Records
{
	[VdiRecord(17, "710.06", "Daten F / Mengenzähler (710.06)", "700")]
	public class TypspezifischeDatenF : Vdi3805RecordIndexed
	{
		/// <summary>
		/// Null when no parent is set or the parent is not a VentilGrunddaten, since the as-cast
		/// gives no exception.
		/// </summary>
		[Browsable(false)]
		public Blatt17Record ParentRecord
		{
			get
			{
				return this.ParentRecordIntern as Blatt17Record;
			}
		}

		
#region + Konstruktoren und initialisierung
#endregion

#region Vdi3805 - Datensätze (Records)
		
		#region Satzdaten
		[VdiDisplayName(3, "Nenngröße Wasserzähler Qn", "m³/h")]
		[Category("Satzdaten")]
		public Double? NenngrößeWasserzähler { get; set; }
		

		[VdiDisplayName(4, "Druckverlust bei Qn", "bar")]
		[Category("Satzdaten")]
		public Double? Druckverlust { get; set; }
		

		[VdiDisplayName(5, "min. Durchfluss Qmin", "m³/h")]
		[Category("Satzdaten")]
		public Double? MinDruchfluss { get; set; }
		

		[VdiDisplayName(6, "max. Durchfluss Qmax", "m³/h")]
		[Category("Satzdaten")]
		public Double? MaxDruchfluss { get; set; }
		

		/// <summary>
		/// Trenngrenze and Anlaufwert are in l/h while the flow limits above are in m³/h, so
		/// comparing them needs a factor of 1000: a Qmin of 0.025 m³/h equals 25 l/h.
		/// </summary>
		[VdiDisplayName(7, "Trenngrenze", "l/h")]
		[Category("Satzdaten")]
		public Double? Trenngrenze { get; set; }
		

		[VdiDisplayName(8, "Anlaufwert", "l/h")]
		[Category("Satzdaten")]
		public Double? Anlaufwert { get; set; }
		

		[VdiDisplayName(9, "Messprinzip")]
		[Category("Satzdaten")]
		[Description("z.B. Flügelrad, Woltman, Trocken-Nassläufer")]
		public String Messprinzip { get; set; }
		

		/// <summary>
		/// Coded values are stored as plain integers with no check, so a value outside the listed
		/// codes, such as 3, is kept as given.
		/// </summary>
		[VdiDisplayName(10, "Einsatzbereich")]
		[Category("Satzdaten")]
		[Description("1=Kaltwasser; 2=Warmwasser")]
		public Int32? Einsatzbereich { get; set; }
		

		/// <summary>
		/// 999 is the catch-all for any other position; the remaining codes run from 1 to 7.
		/// </summary>
		[VdiDisplayName(11, "Einbaulage")]
		[Category("Satzdaten")]
		[Description("1=beliebig; 2=waagerecht; 3=senkrecht; 4=Fallrohr; 5=Steigrohr; 6=schräg; 7=waagerecht oder senkrecht; 999=Sonstige")]
		public Int32? Einbaulage { get; set; }
		

		[VdiDisplayName(12, "Gerätetyp")]
		[Category("Satzdaten")]
		[Description("1=Komplett; 2=Split; 999=Sonstige")]
		public Int32? Gerätetyp { get; set; }
		

		[VdiDisplayName(13, "Gehäuseart")]
		[Category("Satzdaten")]
		[Description("1=frei verlegt; 2=Wandeinbau (unter Putz)")]
		public Int32? Gehäuseart { get; set; }
		

		[VdiDisplayName(14, "Metrologische Klasse(n)")]
		[Category("Satzdaten")]
		[Description("z.B. A, B, A/B, C/D usw.")]
		public String MetrologischeKlassen { get; set; }
		

		/// <summary>
		/// Marked as no longer to be used only in the description text. Without an Obsolete
		/// attribute the compiler still lets code read and write it, and the same holds for the
		/// next three fields.
		/// </summary>
		[VdiDisplayName(15, "Anzeigebereich von", "m³")]
		[Category("Satzdaten")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		public Double? AnzeigebereichVon { get; set; }
		

		[VdiDisplayName(16, "Anzeigebereich bis", "m³")]
		[Category("Satzdaten")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		public Double? AnzeigebereichBis { get; set; }
		

		[VdiDisplayName(17, "Baulänge", "mm")]
		[Category("Satzdaten")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		public Double? Baulänge { get; set; }
		

		[VdiDisplayName(18, "Anschluss")]
		[Category("Satzdaten")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		public String Anschluss { get; set; }
		

		[VdiDisplayName(19, "maximale messbare Leistung", "kW")]
		[Category("Satzdaten")]
		public Double? MaximaleMessbareLeistung { get; set; }
		

		/// <summary>
		/// The minimum display value is in litres but the maximum below is in cubic metres: a
		/// minimum of 50 l equals 0.05 m³.
		/// </summary>
		[VdiDisplayName(20, "minimaler Anzeigewert (-bereich)", "l")]
		[Category("Satzdaten")]
		public Double? MinimalerAnzeigewert { get; set; }
		

		[VdiDisplayName(21, "maximaler Anzeigewert (-bereich)", "m³")]
		[Category("Satzdaten")]
		public Double? MaximalerAnzeigewert { get; set; }
		
		#endregion
#endregion
	}
}
