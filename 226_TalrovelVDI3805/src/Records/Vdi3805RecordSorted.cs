/*
 * Adds a display sort number after Index and raises ContentIndex to 4, so CompareContent also
 * ignores the sort number. Sortiernummer is a plain auto-property, and unlike Index, setting it
 * raises no PropertyChanged.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;

namespace Talrovel.VDI3805.Records
{
    public class Vdi3805RecordSorted : Vdi3805RecordIndexed
    {
        public Vdi3805RecordSorted(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
            ContentIndex = 4;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sortiernummer für Anzeigereihenfolge")]
        [Description("1 bis 999")]
        public int? Sortiernummer { get; set; }
    }
}
