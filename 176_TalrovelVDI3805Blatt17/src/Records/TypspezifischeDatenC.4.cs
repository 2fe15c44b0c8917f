/*
 * Describes record type 710.03 of sheet 17 as a plain data holder below parent type "700". Each
 * nullable property carries one field, and its attributes supply the field's position, caption,
 * unit and help text to whatever reads and writes the record. The parent record is reached through
 * ParentRecord.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Datatypes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.ChangeTracking;
using Talrovel.VDI3805.Records.Vdi3805Tables;

using Blatt17Record = Talrovel.VDI3805.Blatt17.Records.VentilGrunddaten;

namespace Talrovel.VDI3805.Blatt17.Records
{
	[VdiRecord(17, "710.03", "Daten C / Sollwerte (710.03)", "700")]
	public class TypspezifischeDatenC : Vdi3805RecordIndexed
	{
		#region Eigenschaften
		/// <summary>
		/// Hidden from property grids. The as-cast yields null when no parent is set or the parent
		/// is not a VentilGrunddaten, so callers must check the result before using it.
		/// </summary>
		[Browsable(false)]
		public Blatt17Record ParentRecord
		{
			get
			{
				return this.ParentRecordIntern as Blatt17Record;
			}
		}
		#endregion


		#region Konstruktoren und initialisierung
		#endregion

		#region Vdi3805 - Datensätze (Records)
		
		#region Satzdaten
		[VdiDisplayName(3, "Massenstrom", "kg/h")]
		[Category("Satzdaten")]
		[Description("nicht linearer Bereich der Kennlinie")]
		public Double? Massenstrom { get; set; }
		

		[VdiDisplayName(4, "Differenzdruck", "hPa")]
		[Category("Satzdaten")]
		[Description("Nicht linearer Bereich der Kennlinie, dp (Ventil) ist")]
		public Double? Differenzdruck { get; set; }
		

		/// <summary>
		/// Nullable so that empty and zero stay apart: per the description, null means continuous
		/// adjustment while 0 marks the last setting.
		/// </summary>
		[VdiDisplayName(5, "Zahl der Schritte der Einstellung")]
		[Category("Satzdaten")]
		[Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
		public Int32? SchritteEinstellung { get; set; }
		

		[VdiDisplayName(6, "Volumenstrom (V)", "m³/h")]
		[Category("Satzdaten")]
		[Description("0,001 bis 999999")]
		public Double? Volumenstrom { get; set; }
		

		[VdiDisplayName(7, "Einstellung E (alphanumerisch)")]
		[Category("Satzdaten")]
		[Description("z.B. offen, N")]
		public String EinstellungE { get; set; }
		

		[VdiDisplayName(8, "Öffnungsdrücke (po)", "hPa")]
		[Category("Satzdaten")]
		[Description("in Abhängigkeit der Durchflussrichtung")]
		public Double? Öffnungsdrücke { get; set; }
		

		/// <summary>
		/// Coded as an integer rather than a bool: 1 means yes, 2 means no, and null leaves it
		/// unspecified. No setter checks the range, so any other integer is kept as given.
		/// </summary>
		[VdiDisplayName(9, "mit Schließfeder")]
		[Category("Satzdaten")]
		[Description("1 = ja; 2 = nein")]
		public Int32? Schließfeder { get; set; }
		

		[VdiDisplayName(10, "Einbaulage")]
		[Category("Satzdaten")]
		[Description("1 bis 999 (siehe Tabelle 2 - VDI 3805 Blatt 17)")]
		public Int32? Einbaulage { get; set; }
		#endregion
#endregion
	}
}
