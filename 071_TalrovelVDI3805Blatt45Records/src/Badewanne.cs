/*
 * Badewanne is a record type with key "710.08" under reference "700", and unique is false. It
 * holds fields 3 to 13 as nullable properties: int for coded choices and flags, double for
 * measured sizes and volumes, with units given as the third VdiDisplayName argument.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.08", "Badewanne (710.08)", "700", unique: false)]
    public class Badewanne : Vdi3805RecordIndexed
    {

        /// <summary>
        /// The constructor only forwards its three arguments to the base constructor. Any field
        /// values come from outside this class.
        /// </summary>
        public Badewanne(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Wannenart"), Description("1 = Freistehend Badewanne; 2 = Einbauwanne; 3 = Schürzenwanne; 4 = Stufenwanne")]
        public int? Wannenart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Wanne Anzahl Person", "cm"), Description("1 = Einsitzer; 2 = Zweisitzer; Unbesetzt, falls nicht zutreffend")]
        public double? WanneAnzahlPerson { get; set; }

        /// <summary>
        /// The dimension fields from here through Randbreite are doubles in cm. No range is
        /// checked, so zero, negative values or null are all stored as given.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Schenkellänge", "cm")]
        public double? Schenkellänge { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Wannentiefe", "cm")]
        public double? Wannentiefe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Randbreite", "cm")]
        public double? Randbreite { get; set; }

        /// <summary>
        /// This field and Wasserinhalt are two separate litre values; nothing here relates one to
        /// the other.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Nutzinhalt", "l")]
        public double? Nutzinhalt { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Wasserinhalt", "l")]
        public double? Wasserinhalt { get; set; }

        /// <summary>
        /// The property named Ab holds field 10, whose display name is "Ab- und Überlaufgarnitur".
        /// Code 1 or 2 applies, or null when the field is not applicable.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Ab- und Überlaufgarnitur"), Description("1 = mit Wasseranschluss; 2 = ohne Wasseranschluss; Unbesetzt, falls nicht zutreffend")]
        public int? Ab { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Öffnungsvariante Ablaufventil"), Description("1 = Ventilstopfen; 2 = Exzenter; Unbesetzt, falls nicht zutreffend")]
        public int? ÖffnungsvarianteAblaufventil { get; set; }

        /// <summary>
        /// This field and MitDuschzone are 0/1 flags. Other integers are not rejected by the
        /// auto-properties.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(12, "mit Schürze"), Description("0 = nein; 1 = ja")]
        public int? MitSchürze { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "mit Duschzone"), Description("0 = nein;1 = ja")]
        public int? MitDuschzone { get; set; }
    }
}
