/*
 * Urinal is a record type with key "710.06" under reference "700", not unique. Its fields 3 to 12
 * are mostly coded ints and 0/1 flags, plus one free-text string describing the aiming aid.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.06", "Urinal (710.06)", "700", unique: false)]
    public class Urinal : Vdi3805RecordIndexed
    {

        public Urinal(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Variante"), Description("1= mit Spülrand; 2= ohne Spülrand; 3= geschlossener Spülrand")]
        public int? Variante { get; set; }

        /// <summary>
        /// The MitGeruchsverschluss flag and the Anschluss code both describe the trap, because
        /// Anschluss codes 2 and 4 include one. The class does not keep the two consistent.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "mit Geruchsverschluss"), Description("0 = nein; 1 = ja")]
        public int? MitGeruchsverschluss { get; set; }

        /// <summary>
        /// The Anschluss codes combine trap presence and outlet direction. For example, 4 means
        /// with a trap and a horizontal outlet.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Anschluss"), Description("1= ohne Geruchsverschluss; 2= mit Geruchsverschluss, Ablauf  senkrecht; 3= ohne Geruchsverschluss, Ablauf waagerecht; 4= mit Geruchsverschluss, Ablauf waagerecht; Unbesetzt, falls nicht zutreffend")]
        public int? Anschluss { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "mit Wasserspülung"), Description("0 = nein; 1 = ja")]
        public int? MitWasserspülung { get; set; }

        /// <summary>
        /// This field is a 0/1 flag. The string after it describes the aid, such as "Fliege", and
        /// is not tied to the flag's value.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Visuelles Leitsystem (Zielhilfe)"), Description("0 = nein; 1 = ja")]
        public int? VisuellesLeitsystem { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Beschreibung der Visuelles Leitsystem (Zielhilfe)"), Description("z.B. Fliege, Kerze")]
        public string BeschreibungDerVisuellesLeitsystem { get; set; }

        /// <summary>
        /// Zulauf has no "not applicable" case in its Description, but as an int? it can still be
        /// null.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Zulauf"), Description("1 = oben; 2 = hinten; 3 = ohne")]
        public int? Zulauf { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "mit integriertem elektronischen Spülsystem"), Description("0 = nein; 1 = ja")]
        public int? MitIntegriertemElektronischenSpülsystem { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Urinal Deckel"), Description("0 = nein; 1 = ja")]
        public int? UrinalDeckel { get; set; }

        /// <summary>
        /// This field uses the same 1 visible / 2 concealed code list as Bidet.Befestigung and
        /// Wc.Befestigung.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(12, "Befestigung"), Description("1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend")]
        public int? Befestigung { get; set; }
    }
}
