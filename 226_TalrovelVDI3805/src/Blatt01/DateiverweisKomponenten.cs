/*
 * Represents a 940 record, which refers from the 010 header record to another file by sheet
 * number, manufacturer name, revision date, GLN and bare file name. The constructor only forwards
 * to Vdi3805RecordIndexed, and ParentRecord narrows the inherited parent to Vorlaufdatensatz.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "940", "Dateiverweis Komponenten (940)", "010")]
    public class DateiverweisKomponenten : Vdi3805RecordIndexed
    {
        public DateiverweisKomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The as cast yields null when the inherited parent is absent or is not a
        /// Vorlaufdatensatz, so callers must check for null before use.
        /// </summary>
        [Browsable(false)] public Vorlaufdatensatz ParentRecord => base.ParentRecord as Vorlaufdatensatz;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Blattnummer der Richtlinie")]
        [Description("z.B. 4 für Pumpen")]
        public int? BlattNummer { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Herstellername")]
        public string Herstellername { get; set; }

        /// <summary>
        /// Kept as a string in JJJJMMTT form rather than a date type, so no parsing or calendar
        /// check happens here.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Revisionsdatum der Datei")]
        [Description("JJJJMMTT")]
        public string RevisionsdatumDerDatei { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Globale Lokalisierungsnummer GLN zur Herstellerkennung")]
        [Description("13-stellige GLN")]
        public string GlobaleLokalisierungsnummerGlnZurHerstellerkennung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Dateiname")]
        [Description("Name der zu referenzierenden Datei. Keine Pfadangabe.")]
        public string Dateiname { get; set; }
    }
}
