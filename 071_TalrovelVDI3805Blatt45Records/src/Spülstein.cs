/*
 * Spülstein is a record type with key "710.04" under reference "700", not unique. It holds five
 * coded nullable int fields, 3 to 7, covering type, overflow variant, mounting and a drainer with
 * its side.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.04", "Spülstein (710.04)", "700", unique: false)]
    public class Spülstein : Vdi3805RecordIndexed
    {

        public Spülstein(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Spülsteintyp"), Description("1= Spültisch; 2= Küchenspüle; 3= Doppelspüle")]
        public int? Spülsteintyp { get; set; }

        /// <summary>
        /// Code 1 or 2 applies here, or null when the field is not applicable.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Bauvariante Spülstein"), Description("1= mit Überlauf; 2= ohne Überlauf; Unbesetzt, falls nicht zutreffend")]
        public int? BauvarianteSpülstein { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Befestigungsvariante Spülstein"), Description("1= Wandbefestigung; 2= Konsolenbefestigung; Unbesetzt, falls nicht zutreffend")]
        public int? BefestigungsvarianteSpülstein { get; set; }

        /// <summary>
        /// Ablage is a 0/1 flag, and OrtAblage gives the side (1 left, 2 right). The class does not
        /// require OrtAblage to be null when Ablage is 0.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Ablage"), Description("0 = nein; 1 = ja")]
        public int? Ablage { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Ort Ablage"), Description("1= links; 2= rechts")]
        public int? OrtAblage { get; set; }
    }
}
