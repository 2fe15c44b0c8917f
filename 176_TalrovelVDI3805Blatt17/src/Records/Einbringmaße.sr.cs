/*
 * Holds one parsed record of Satzart 710.12, the handling dimensions of a valve: length, width and
 * height in mm, a free-text description and net mass in kg, with ArtDerMaße naming which kind of
 * dimension set the record gives. Each value is a settable auto-property, and its attributes
 * supply a field number, label and unit and group it under "Satzdaten" for display in a property
 * grid.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.12: Einbringmaße
    /// </summary>
    [VdiRecordAttribute(17, "710.12", "Einbringmaße (710.12)", "700")]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Re-exposes the base parent typed as VentilGrunddaten; the as cast yields null when the
        /// parent is missing or of another type, and Browsable(false) hides it from the property
        /// grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        /// <summary>
        /// The description lists codes 1, 2 and 3, but the int? accepts any value and nothing in
        /// this class checks it against that list.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"Art der Maße")]
        [System.ComponentModel.Description("1 = Einbringmaße, 2 = Aufstellmaße, 3 = Kippmaß (nur Höhe)")]
        public int? ArtDerMaße
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"Länge", @"mm")]
        public double? Länge
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"Breite", @"mm")]
        public double? Breite
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Höhe", @"mm")]
        public double? Höhe
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(7, @"Beschreibung")]
        public string Beschreibung
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(8, @"Masse (netto)", @"kg")]
        public double? Masse
        {
            get;
            set;
        }
    }
}
