using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "710.05", "Daten E / Sollwerte (Q) (710.05)", "700", false, false)]
    public class TypspezifischeDatenE : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }
    }
}
