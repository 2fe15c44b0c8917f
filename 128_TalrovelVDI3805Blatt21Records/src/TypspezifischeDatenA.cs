using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "710.01", "Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)", "700", false, false)]
    public class TypspezifischeDatenA : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }
    }
}
