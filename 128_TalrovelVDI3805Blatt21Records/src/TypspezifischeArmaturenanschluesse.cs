/*
 * Stores type-specific fitting connections as a child of ElementMitArmaturenplatte rather than of
 * Grunddaten: a 0/1 presence flag and the spacing between the connections.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class TypspezifischeArmaturenanschlüsse : Vdi3805RecordIndexed
    {
        public TypspezifischeArmaturenanschlüsse(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public ElementMitArmaturenplatte ParentRecord
        {
            // The result is null when the parent is absent or of any other type, including
            // Grunddaten.
            get { return base.ParentRecord as ElementMitArmaturenplatte; }
        }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? ArmaturenanschlüsseVorhanden { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? AbstandArmaturenanschlüsse { get; set; }
    }
}
