using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "710.02", "Daten B / Durchflüsse (710.02)", "700", false, false)]
    public class TypspezifischeDatenB : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }
    }
}
