/*
 * Models record 710.21, whose parent id 710.02 matches SpeicherNachEnv, as a sensor kind code and
 * a height in millimetres.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecordAttribute(recordTypeId: 20, recordId: "710.21", recordName: "Temperaturfühler Positionen (710.21)", parentRecordId: "710.02")]
    public class TemperaturfühlerPositionen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// This is typed as SpeicherNachEnv to match parentRecordId 710.02, but the getter returns
        /// default(SpeicherNachEnv), not a loaded instance.
        /// </summary>
        [Browsable(false)]
        public SpeicherNachEnv ParentRecord => default(SpeicherNachEnv);

        [VdiDisplayName(number: 3, displayName: "Kennung für Fühlerart")]
        [Category("Satzdaten")]
        [Description("1 = Kollektorkreis; 2 = Austritt Warmwasser; 3 = Eintritt Kaltwasser")]
        public int? KennungFürFühlerart { get; set; }

        /// <summary>
        /// The reference point depends on orientation: floor level for horizontal, and the upper
        /// edge of the water space for vertical.
        /// </summary>
        [VdiDisplayName(number: 4, displayName: "Höhe", units: "mm")]
        [Category("Satzdaten")]
        [Description("gemessen ab Aufstellniveau/Fußboden für horizontale Ausrichtung und Oberkante Wasserraum für vertikale Ausrichtung")]
        public double? Höhe { get; set; }
    }
}
