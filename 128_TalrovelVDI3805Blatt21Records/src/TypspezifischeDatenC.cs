using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "710.03", "Daten C / Sollwerte (710.03)", "700", false, false)]
    public class TypspezifischeDatenC : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }
    }
}
