/*
 * Declares the sheet 21 record types as classes whose VdiRecord attributes carry the sheet number,
 * record key, display title and parent record key. Record 700 derives from the sheet 1
 * Bauteildaten type, while the seven records 710.01 to 710.07 derive from Vdi3805RecordIndexed and
 * name 700 as their parent, which places them one level below 700, itself below record 110.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt21.Records
{
	/// <summary>
	/// Adds no members; all fields come from Bauteildaten, so only the attribute sets it apart.
	/// </summary>
	[VdiRecord(21, "700", "Produktelementdaten (700)", "110", true)]
	public class VentilGrunddaten : Talrovel.VDI3805.Blatt01.Bauteildaten
	{
	}

	/// <summary>
	/// The "700" parent key in each 710 attribute matches the VentilGrunddaten type of its
	/// ParentRecord property.
	/// </summary>
	[VdiRecord(21, "710.01", "Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)", "700")]
	public class TypspezifischeDatenA : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		/// <summary>
		/// Browsable(false) keeps this property out of PropertyGrid-style designers.
		/// </summary>
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}

	[VdiRecord(21, "710.02", "Daten B / Durchflüsse (710.02)", "700")]
	public class TypspezifischeDatenB : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}

	[VdiRecord(21, "710.03", "Daten C / Sollwerte (710.03)", "700")]
	public class TypspezifischeDatenC : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}

	[VdiRecord(21, "710.04", "Daten D / Ansprechdruck, Eingangsdruck (710.04)", "700")]
	public class TypspezifischeDatenD : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}

	[VdiRecord(21, "710.05", "Daten E / Sollwerte (Q) (710.05)", "700")]
	public class TypspezifischeDatenE : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}

	[VdiRecord(21, "710.06", "Daten F / Mengenzähler (710.06)", "700")]
	public class TypspezifischeDatenF : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}

	[VdiRecord(21, "710.07", "Zubehör als f(DN, Rohr usw.) (710.07)", "700")]
	public class ZubehörAlsF : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public Talrovel.VDI3805.Blatt21.Records.VentilGrunddaten ParentRecord => null;
	}
}
