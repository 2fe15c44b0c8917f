/*
 * Holds flags for a fitting-plate element under Grunddaten; it is also the parent type that
 * TypspezifischeArmaturenanschlüsse records resolve to.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class ElementMitArmaturenplatte : Vdi3805RecordIndexed
    {
        public ElementMitArmaturenplatte(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            get { return base.ParentRecord as Grunddaten; }
        }

        /// <summary>
        /// Both flags are 0/1 integers that stay null until assigned; no value outside that pair is
        /// rejected here.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? ArmaturenplatteMitZähler { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Stütz { get; set; }
    }
}
