#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class LeistungsdatenI : Vdi3805RecordIndexed
    {
        public LeistungsdatenI(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("1 = Heizleistung; 2 = Kühlleistung")]
		public int? ArtDerLeistung { get; set; }
        [Category("Satzdaten")]
		public double? VorlauftemperaturDerWp { get; set; }
        [Category("Satzdaten")]
		public double? MaximaleWärmequellentemperatur { get; set; }
        [Category("Satzdaten")]
		public double? MinimaleWärmequellentemperatur { get; set; }
        [Category("Satzdaten")]
		[Description("Leistungsstufe der Wärmepumpe 1, 2, 3, …")]
		public int? Stufe { get; set; }
        [Category("Satzdaten")]
		[Description("bei modulierenden Wärmepumpen")]
		public double? Last { get; set; }

	}
}
