/*
 * Wc is a record type with key "710.05" under reference "700", not unique. It holds six nullable
 * int fields, 3 to 8: a WC type code, a rim variant, three 0/1 flags and a mounting code.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// The attribute's display text says "WC" while the class is named Wc. The key string is what
    /// distinguishes this record from the other 710.xx types.
    /// </summary>
    [VdiRecord(45, "710.05", "WC (710.05)", "700", unique: false)]
    public class Wc : Vdi3805RecordIndexed
    {

        public Wc(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// This code list has no "not applicable" entry, unlike VarianteWc below.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "WC Typ"), Description("1= Flachspül; 2= Tiefspül; 3= Hock-WC; 4= Dusch-WC")]
        public int? WcTyp { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Variante WC"), Description("1= mit Spülrand; 2= ohne Spülrand; 3= geschlossener Spülrand; Unbesetzt, falls nicht zutreffend")]
        public int? VarianteWc { get; set; }

        /// <summary>
        /// This flag and the two flags after it take 0 or 1. Values outside that range are not
        /// rejected.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "WC erhöht (erhöhte Sitzposition)"), Description("0 = nein; 1 = ja")]
        public int? WcErhöht { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "WC Ausladung"), Description("0 = nein; 1 = ja")]
        public int? WcAusladung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "WC Sitz (im Lieferumfang enthalten)"), Description("0 = nein; 1 = ja")]
        public int? WcSitz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Befestigung"), Description("1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend")]
        public int? Befestigung { get; set; }
    }
}
