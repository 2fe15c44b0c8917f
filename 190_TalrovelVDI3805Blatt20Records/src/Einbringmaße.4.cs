/*
 * Models record 710.11 under parent 700 as a code for the kind of dimensions, three sizes in
 * millimetres and a free text. Each value is a property labelled with its field number for
 * display.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecordAttribute(recordTypeId: 20, recordId: "710.11", recordName: "Einbringmaße (710.11)", parentRecordId: "700")]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public Kenngrößen ParentRecord => default(Kenngrößen);

        /// <summary>
        /// The same three size fields below hold either kind of dimensions, and this code tells
        /// which: 1 for Einbringmaße, 2 for Aufstellmaße.
        /// </summary>
        [VdiDisplayName(number: 3, displayName: "Art der Maße")]
        [Description("1 = Einbringmaße; 2 = Aufstellmaße")]
        [Category("Satzdaten")]
        
        public int? ArtDerMaße { get; set; }

        [VdiDisplayName(number: 4, displayName: "Länge", units: "mm")]
        [Category("Satzdaten")]
        
        public double? Länge { get; set; }

        [VdiDisplayName(number: 5, displayName: "Breite", units: "mm")]
        [Category("Satzdaten")]
        
        public double? Breite { get; set; }

        [VdiDisplayName(number: 6, displayName: "Höhe", units: "mm")]
        [Category("Satzdaten")]
        
        public double? Höhe { get; set; }

        [VdiDisplayName(number: 7, displayName: "Beschreibung")]
        [Category("Satzdaten")]
        
        public string Beschreibung { get; set; }
    }
}
