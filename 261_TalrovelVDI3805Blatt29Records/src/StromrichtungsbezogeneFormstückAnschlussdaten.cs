/*
 * Holds a 710.24 record that states, for one connection of the parent 710.23 path, whether the
 * medium enters or leaves there.
 */
using System;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.24", "Stromrichtungsbezogene Formstück-Anschlussdaten (710.24)", "710.23")]
    public class StromrichtungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
    {
        public StromrichtungsbezogeneFormstückAnschlussdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new AbmessungsbezogeneFormstückAnschlussdaten ParentRecord => base.ParentRecord as AbmessungsbezogeneFormstückAnschlussdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Index Satzart 970.01 eines beteiligten Anschlusses"), Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschluss { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Kennung, ob Medium-Eintritt oder -Austritt"), Description("'E' = Eintritt; 'A' = Austritt")]
        public string Kennung { get; set; }

        protected override void InitializeProperties()
        {
            // Unlike the other connection links, this one has no 970 link of its own and resolves
            // inside the parent's Index970 at call time. By then the parent must be an
            // AbmessungsbezogeneFormstückAnschlussdaten, because otherwise ParentRecord is null
            // and the lambda throws.
            IndexAnschluss = new SubRecordLink("970.01", this, () => this.ParentRecord.Index970);

            base.InitializeProperties();
        }
    }
}
