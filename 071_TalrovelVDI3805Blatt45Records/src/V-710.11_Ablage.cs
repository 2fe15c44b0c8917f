/*
 * Models the indexed sheet-45 shelf record. It holds a free-text build variant (field 3) and a
 * coded mounting variant (field 4). Both are nullable.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.99", "Ablage (710.11)", "700")]
	public class Ablage: Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[Description("Beschreibung")]
		[VdiDisplayName(3, "Bauvariante")]
		public string Bauvariante { get; set; }

		[Category("Satzdaten")]
		[Description("1= Wandbefestigung; 2= Konsolenbefestigung; 3= Bodenbefestigung; 4= verklebt")]
		[VdiDisplayName(4, "Befestigungsvariante Ablage")]
		public int? BefestigungsvarianteAblage { get; set; }
	}
}
