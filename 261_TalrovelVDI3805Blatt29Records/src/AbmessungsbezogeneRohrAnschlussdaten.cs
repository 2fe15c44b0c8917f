/*
 * Holds a 710.14 record, which hangs under a QuerschnittsbezogeneRohrdaten (710.01) record and
 * names the two connections of a pipe dimension along with their weld pipe losses. Both connection
 * indices are sub-links resolved inside whatever 970 record Index970 points at. For that reason
 * InitializeProperties builds all three links together, before the base initialisation runs.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.14", "Abmessungsbezogene Rohr-Anschlussdaten (710.14)", "710.01")]
    public class AbmessungsbezogeneRohrAnschlussdaten : Vdi3805RecordIndexed
    {
        public AbmessungsbezogeneRohrAnschlussdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hides the base parent behind a typed view; the as-cast yields null when the parent is
        /// not a 710.01 record.
        /// </summary>
        [Browsable(false)]
        public new QuerschnittsbezogeneRohrdaten ParentRecord => base.ParentRecord as QuerschnittsbezogeneRohrdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse"), Description("Identisch mit dem in der Satzart 720 ausgewählten Index der Satzart 970")]
        public RecordLink Index970 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses 1"), Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public SubRecordLink IndexAnschluss1 { get; private set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Rohrverlust an Anschluss 1 bei Schweißverbindungen")]
        public double? RohrverlustAnschluss1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses 2"), Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public SubRecordLink IndexAnschluss2 { get; private set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Rohrverlust an Anschluss 2 bei Schweißverbindungen")]
        public double? RohrverlustAnschluss2 { get; set; }

        protected override void InitializeProperties()
        {
            Index970 = new RecordLink("970", this);
            // The lambda reads Index970 each time it is called, so both connection links follow
            // Index970 even if its public setter later replaces it.
            IndexAnschluss1 = new SubRecordLink("970.01", this, () => Index970);
            IndexAnschluss2 = new SubRecordLink("970.01", this, () => Index970);

            base.InitializeProperties();
        }
    }
}
