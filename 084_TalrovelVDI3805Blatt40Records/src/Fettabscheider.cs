/*
 * Maps record 710.01 of sheet 40, the grease separator core values, onto three nullable
 * measurements defined by EN 1825-1: separator volume and grease storage in litres, and the layer
 * thickness at maximum grease storage in millimetres. The constructor only passes its arguments to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.01", "Fettabscheider (710.01)", "700")]
    public class Fettabscheider : Vdi3805RecordIndexed
    {
        public Fettabscheider(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [VdiDisplayName(3, "Abscheiderinhalt", "Liter")]
        [Category("Satzdaten")]
        [Description("nach EN 1825-1")]
        public double? Abscheiderinhalt { get; set; }

        [VdiDisplayName(4, "Speichermenge an Fett", "Liter")]
        [Category("Satzdaten")]
        [Description("nach EN 1825-1")]
        public double? SpeichermengeAnFett { get; set; }

        [VdiDisplayName(5, "Schichtdicke der max. Fettspeichermenge", "mm")]
        [Category("Satzdaten")]
        [Description("nach EN 1825-1")]
        public double? SchichtdickeDerMax { get; set; }
    }
}
