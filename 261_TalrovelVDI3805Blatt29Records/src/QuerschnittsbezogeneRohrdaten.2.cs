/*
 * Holds one cross-section pipe record of type 710.01, a child of the 700-level Produktelemetdaten
 * record and itself the parent code that LängenbezogeneRohrdaten names. Each measured value is a
 * nullable double so that an empty field stays distinct from zero, while nominal size and pressure
 * are kept as strings. ToString labels the record by those two strings, and Image delegates to the
 * inherited GetImage.
 */
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
	[Attributes.VdiRecordAttribute(29, "710.01", "Querschnittsbezogene Rohrdaten (710.01)", "700", false, false)]
	public class QuerschnittsbezogeneRohrdaten : VDI3805.Records.Vdi3805RecordIndexed
	{
		/// <summary>
		/// Returns null when Parent is absent or is not a Produktelemetdaten, and Browsable(false)
		/// hides it from property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Produktelemetdaten ParentRecord { get { return Parent as Produktelemetdaten; } }

		/// <summary>
		/// Stored as text rather than a number, so a value such as '15' keeps its written form; it
		/// and Wanddicke are the two required fields.
		/// </summary>
		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiRequiredValueAttribute]
		[Attributes.VdiDisplayNameAttribute(3, "Nennmaß", false)]
		[System.ComponentModel.Description("z.B. '15'")]
		public string Nennmaß { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(4, "Nenndruck", false)]
		[System.ComponentModel.Description("z.B. '16'")]
		public string Nenndruck { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiRequiredValueAttribute]
		[Attributes.VdiDisplayNameAttribute(5, "Wanddicke", false)]
		public double? Wanddicke { get; set; }

		/// <summary>
		/// Round sections fill this diameter and leave AussenHöhe and AussenBreite empty, and other
		/// shapes do the reverse, so a reader must check both to know the shape.
		/// </summary>
		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(6, "Außendurchmesser Rohr", false)]
		[System.ComponentModel.Description("Bei runden Querschnitten sonst leer")]
		public double? Außendurchmesser { get; set; }

		/// <summary>
		/// Null here, in BiegeradiusSonst and in Biegeschenkel marks a pipe that cannot be bent,
		/// whereas Biegeschenkel may be 0 for a bendable one.
		/// </summary>
		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(7, "min. Biegeradius mit Biegekern", false)]
		[System.ComponentModel.Description("leer, falls nicht biegbar")]
		public double? BiegeradiusMitKern { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(8, "min. Biegeradius sonst", false)]
		[System.ComponentModel.Description("leer, falls nicht biegbar")]
		public double? BiegeradiusSonst { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(9, "min. Biegeschenkel", false)]
		[System.ComponentModel.Description("systembedingter Minimalabstand zwischen zwei Bögen - gegebenen falls 0. - leer falls nicht biegbar")]
		public double? Biegeschenkel { get; set; }

		/// <summary>
		/// The three pressure limits are positive offsets from normal pressure: overpressure and
		/// operating pressure are added to it, and underpressure is subtracted.
		/// </summary>
		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(10, "max. zul. Überdruck", false)]
		[System.ComponentModel.Description(">0, auf den Normaldruck zu addieren")]
		public double? MaxÜberdruck { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(11, "max. zul. Unterdruck", false)]
		[System.ComponentModel.Description(">0, vom Normaldruck zu abzuziehen")]
		public double? MaxUnterdruck { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(12, "max. zul. Dauer-Betriebsdruck", false)]
		[System.ComponentModel.Description(">0, auf den Normaldruck zu addieren")]
		public double? MaxBetriebsdruck { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(13, "min. zul. Dauer-Betriebstemperatur", false)]
		public double? MinBetriebstemperatur { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(14, "max. zul. Dauer-Betriebstemperatur", false)]
		public double? MaxBetriebstemperatur { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(15, "min. zul. Dauer-Außentemperatur", false)]
		public double? MinAußentemperatur { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(16, "max. zul. Dauer-Außentemperatur", false)]
		public double? MaxAußentemperatur { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(17, "Wärmeausdehnungskoeffizient Rohr", false)]
		public double? Wärmeausdehnungskoeffizient { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(18, "Druckfestigkeit der äußeren Schicht", false)]
		public double? Druckfestigkeit { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(19, "Emissionsgrad der äußeren Oberfläche", false)]
		public double? Emissionsgrad { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(20, "Außenhöhe des Rohres", false)]
		[System.ComponentModel.Description("Bleibt leer bei runden Querschnitten")]
		public double? AussenHöhe { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(21, "Außenbreite des Rohres", false)]
		[System.ComponentModel.Description("Bleibt leer bei runden Querschnitten")]
		public double? AussenBreite { get; set; }

		/// <summary>
		/// Takes the codes 1 to 3 for single-shell, coaxial multi-shell and side-by-side
		/// multi-shell layouts, and null leaves the layout unspecified.
		/// </summary>
		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(22, "Rohr/Kanal-Aufbau", false)]
		[System.ComponentModel.Description("1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben/übereinander)")]
		public double? RohrKanalAufbau { get; set; }

		/// <summary>
		/// With Nennmaß "15" and Nenndruck "16" this yields "Querschnittsbezogene Rohrdaten (15
		/// 16)"; each missing part becomes the word null, so an empty record shows "(null null)".
		/// </summary>
		public override string ToString()
		{
			return @"Querschnittsbezogene Rohrdaten (" + (Nennmaß != null ? Nennmaß.ToString() : "null") + (Nenndruck != null ? " " + Nenndruck.ToString() : " null") + ")";
		}

		/// <summary>
		/// Evaluated on every read, since the getter calls the inherited GetImage each time instead
		/// of keeping a result.
		/// </summary>
		public override ImageSource Image { get { return GetImage(); } }
	}
}
