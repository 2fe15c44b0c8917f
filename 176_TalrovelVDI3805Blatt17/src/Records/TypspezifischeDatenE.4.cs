/*
 * Holds record type 710.05 of sheet 17, the setpoint data below parent type "700", as four
 * nullable numbers next to the ParentRecord accessor.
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
	[VdiRecord(17, "710.05", "Daten E / Sollwerte (Q) (710.05)", "700")]
	public class TypspezifischeDatenE : Vdi3805RecordIndexed
	{
		/// <summary>
		/// Returns null rather than throwing when the parent is absent or is not a
		/// VentilGrunddaten.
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
		[VdiDisplayName(3, "Ausgangsseitiger Druck", "bar")]
		[Category("Satzdaten")]
		public Double? AusgangsseitigerDruck { get; set; }
		

		[VdiDisplayName(4, "Einstellungen numerisch")]
		[Category("Satzdaten")]
		public Double? EinstellungNumerisch { get; set; }
		

		/// <summary>
		/// Uses Double? where type 710.03 uses Int32? for the same description. Null means
		/// continuous adjustment and 0 the last setting, so 0 must not stand in for a missing
		/// value.
		/// </summary>
		[VdiDisplayName(5, "Zahl der Schritte")]
		[Category("Satzdaten")]
		[Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
		public Double? Schritte { get; set; }
		

		/// <summary>
		/// The unit is l/h, unlike the m³/h of the flow fields in type 710.04: 0.5 m³/h there
		/// equals 500 here.
		/// </summary>
		[VdiDisplayName(6, "min. Durchfluss", "l/h")]
		[Category("Satzdaten")]
		[Description("mindestens notwendiger eingangsseitiger Massenstrom")]
		public Double? MinDurchfluss { get; set; }
		
		#endregion
#endregion
	}
}
