/*
 * Holds one indexed record of type 710.03, which sits under a Produktelemetdaten record. Its two
 * fields are nullable so that an empty value stays distinct, and the required index refers to a
 * table. The text override names the record after its description.
 */
using System;

namespace Talrovel.VDI3805.Blatt29.Records
{
	[Attributes.VdiRecordAttribute(29, "710.03", "Einsatzbereiche (710.03)", "700", false, false)]
	public class Einsatzbereiche : VDI3805.Records.Vdi3805RecordIndexed
	{
		[System.ComponentModel.Browsable(false)]
		public Produktelemetdaten ParentRecord { get { return Parent as Produktelemetdaten; } }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiRequiredValueAttribute]
		[Attributes.VdiDisplayNameAttribute(3, "Index Einsatzbereich", false)]
		[System.ComponentModel.Description("s. Tabelle 5 (VDI 3805 Blatzt 29)")]
		public int? IndexEinsatzbereich { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(4, "Beschreibung Einsatzbereich", false)]
		public string BeschreibungEinsatzbereich { get; set; }

		/// <summary>
		/// Yields, for example, "Einsatzbereiche (Heizung)", or "Einsatzbereiche (null)" when no
		/// description is set.
		/// </summary>
		public override string ToString()
		{
			return @"Einsatzbereiche (" + (BeschreibungEinsatzbereich != null ? BeschreibungEinsatzbereich.ToString() : "null") + ")";
		}
	}
}
