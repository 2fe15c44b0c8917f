/*
 * Ausgussbecken is a record type whose VdiRecord attribute carries the number 45 (matching the
 * Blatt45 namespace), the key "710.03" and the reference "700", with unique set to false. Its four
 * nullable int properties hold the numbered fields 3 to 6, each a code whose allowed values are
 * listed in its Description.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.03", "Ausgussbecken (710.03)", "700", unique: false)]
    public class Ausgussbecken : Vdi3805RecordIndexed
    {

        /// <summary>
        /// The body is empty, so this class itself never moves originalData into the properties
        /// below; all three arguments go unchanged to the base constructor.
        /// </summary>
        public Ausgussbecken(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Ausgussbecken typ"), Description("1= Ausgussbecken; 2= Gipsfangbecken; 3= Fäkalausguss")]
        public int? AusgussbeckenTyp { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Bauvariante Ausgussbecken"), Description("1= mit Rückwand; 2= ohne Rückwand; 3= mit Spülrand; 4= ohne Spülrand; Unbesetzt, falls nicht zutreffend")]
        public int? BauvarianteAusgussbecken { get; set; }

        /// <summary>
        /// This is a 0/1 flag. The nullable type lets a field that is left unset, as
        /// WerkstoffKlapprost allows, stay null instead of taking a code.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Klapprost"), Description("0 = nein; 1 = ja")]
        public int? Klapprost { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Werkstoff Klapprost"), Description("1= Stahl verzinkt; 2= Stahl nicht rostend; 3= Messing verchromt; 4= Leichtmetall; 5= Kunststoff; Unbesetzt, falls nicht zutreffend")]
        public int? WerkstoffKlapprost { get; set; }
    }
}
