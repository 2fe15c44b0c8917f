#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class LeistungsdatenII : Vdi3805RecordIndexed
    {
        public LeistungsdatenII(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("aufsteigend, innerhalb der Parameter aus Satzart 710.09 lfd. Nr. 5 und lfd. Nr. 6")]
		public double? Wärmequellentemperatur { get; set; }
        [Category("Satzdaten")]
		[Description("Heiz- bzw. Kühlleistung")]
		public double? Leistung { get; set; }
        [Category("Satzdaten")]
		public double? ElektrischeLeistungsaufnahme { get; set; }
        [Category("Satzdaten")]
		public double? CopErr { get; set; }

	}
}
