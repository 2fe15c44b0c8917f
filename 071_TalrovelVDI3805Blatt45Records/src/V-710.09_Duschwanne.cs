/*
 * Models the indexed sheet-45 shower tray record. Each field is a nullable property tagged with
 * its position (3 to 9), label and unit. The fields are the tray build variant, sizes in
 * centimetres, a slip-resistance text and an apron flag.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.09", "Duschwanne (710.09)", "700")]
	public class Duschwanne: Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[Description("1= mit direktem Ablaufanschluss über Geruchsverschluss; 2= mit indirektem Ablaufanschluss über Ablauf; 3= mit Überlauf und direktem Ablaufanschluss über Geruchsverschluss; 4= mit Überlauf und indirektem Ablaufanschluss über Ablauf")]
		[VdiDisplayName(3, "Bauvariante Duschwanne")]
		public int? BauvarianteDuschwanne { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Wannentiefe", "cm")]
		public double? Wannentiefe { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Randbreite", "cm")]
		public double? Randbreite { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Radius bei Kreis-Duschwannen", "cm")]
		public double? RadiusBeiKreisDuschwannen { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "diag. Breite (bei Fünfeck Duschwanne)", "cm")]
		public double? DiagonaleBreite { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Rutschhemmung")]
		[Description("z.B. ohne rutschhemmende Oberfläche, ohne Antislip")]
		public string Rutschhemmung { get; set; }

		[Category("Satzdaten")]
		[Description("0 = nein; 1 = ja")]
		[VdiDisplayName(9, "mit Schürze")]
		public int? MitSchürze { get; set; }
	}
}
