#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class Betriebsweise : Vdi3805RecordIndexed
    {
        public Betriebsweise(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("siehe Tabelle 4")]
		public int? KennzifferBetriebsweise { get; set; }

	}
}
