#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class LastprofilabhängigeErpDaten : Vdi3805RecordIndexed
    {
        public LastprofilabhängigeErpDaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("nach ErP-Richtlinie 1 = G; 2 = F; 3 = E; 4 = D; 5 = C; 6 = B; 7 = A; 8 = A+; 9 = A++")]
		public int? KlasseFürDieJahreszeitbedingteWarmwasser { get; set; }
        [Category("Satzdaten")]
		[Description("nach ErP-Richtlinie  1 = 3XS; 2 = XXS; 3 = XS; 4 = S; 5 = M; 6 = L; 7 = XL;\t8 = XXL;\t9 = 3XL; 10 = 4XL")]
		public int? Lastprofile { get; set; }
        [Category("Satzdaten")]
		[Description("nach ErP-Richtlinie in Prozent ɳwh, auf die nächste ganze Zahl gerundet")]
		public int? JahreszeitbedingteWarmwasser { get; set; }

	}
}
