/*
 * Models one indexed sheet-45 record for special sanitary fittings such as foot baths or wash
 * troughs. It holds each field as a property tagged with a category, a field position counting up
 * from 3 and a label, plus a unit for the sizes. Free text goes in strings, coded choices in
 * nullable integers, and sizes in nullable doubles in centimetres.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.12", "Sondermodelle (710.12)", "700")]
	public class Sondermodelle: Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[Description("z.B. Fußbadewanne, Waschbütte, Speibecken, Mundspülbecken, Fußbadeanlage, Trinkbrunnenanlage, Sitzbadeanlage, Waschrinne")]
		[VdiDisplayName(3, "Sanitärobjekte Typ")]
		public string SanitärobjekteTyp { get; set; }

		[Category("Satzdaten")]
		[Description("Beschreibung")]
		[VdiDisplayName(4, "Ablauf Typ")]
		public string AblaufTyp { get; set; }

		[Category("Satzdaten")]
		[Description("Beschreibung")]
		[VdiDisplayName(5, "Bauvariante")]
		public string Bauvariante { get; set; }

		[Category("Satzdaten")]
		[Description("1= Wandbefestigung; 2= Konsolenbefestigung; 3= Bodenbefestigung; 4= verklebt; Unbesetzt, falls nicht zutreffend")]
		[VdiDisplayName(6, "Befestigungsvariante Sondermodelle")]
		public int? BefestigungsvarianteSondermodelle { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Radius bei Sanitärobjekte Kreisform", "cm")]
		public double? RadiusBeiSanitärobjekteKreisform { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "diag. Breite", "cm")]
		public double? DiagonaleBreite { get; set; }

		[Category("Satzdaten")]
		[Description("0 = nein; 1 = ja")]
		[VdiDisplayName(9, "mit Ab- und Überlaufgarnitur")]
		public int? MitAbUndÜberlaufgarnitur { get; set; }
	}
}
