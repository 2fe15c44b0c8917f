#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class KlimaabhängigeErpDaten : Vdi3805RecordIndexed
    {
        public KlimaabhängigeErpDaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("1 = durchschnittlich; 2 = kälter; 3 = wärmer")]
		public int? Klimaverhältnisse { get; set; }
        [Category("Satzdaten")]
		[Description("1 = Niedertemperaturanwendung; 2 = Mitteltemperaturanwendung")]
		public int? Temperaturanwendung { get; set; }
        [Category("Satzdaten")]
		[Description("gemäß ErP")]
		public int? WärmenennleistungPrated { get; set; }
        [Category("Satzdaten")]
		[Description("gemäß ErP")]
		public int? JahreszeitbedingteRaumheizungsenergieeffizienzΗs { get; set; }
        [Category("Satzdaten")]
		[Description("nach ErP-Richtlinie 1 = G; 2 = F; 3 = E; 4 = D; 5 = C; 6 = B; 7 = A; 8 = A+; 9 = A++")]
		public int? KlasseFürDieJahreszeitbedingteRaumheizungsenergieeffizienz { get; set; }

	}
}
