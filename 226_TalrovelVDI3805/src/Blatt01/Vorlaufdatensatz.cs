/*
 * Models the root record of a catalogue file: sheet number, guideline edition, manufacturer name
 * and file revision date at positions 2 to 5, with a display text built from the manufacturer and
 * sheet.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Satzart 010, Vorlaufdatensatz: the root of a catalogue. Its Blattnummer tells the library
    /// from which sheet the following records are read.
    /// </summary>
    [VdiRecord(1, "010", "Vorlaufdatensatz (010)", null, true, true)]
    public class Vorlaufdatensatz : Vdi3805Record
    {
        public Vorlaufdatensatz(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Position 2 is held as an int, unlike the string fields that follow; the description
        /// gives 2 as the value for the Armaturen sheet.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(2, "Blattnummer")]
        [Description("Nummer des Blattes der VDI 3805, z. B. 2 für Armaturen")]
        public int BlattNummer { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Ausgabe der Richtlinie")]
        [Description("Monat/Jahr der Ausgabe des Blattes")]
        public string AusgabeDerRichtlinie { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Herstellername")]
        public string Herstellername { get; set; }

        /// <summary>
        /// Kept as a string in the JJJJMMTT form of its description, so this class does no date
        /// parsing.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Revisionsdatum der Datei")]
        [Description("Format JJJJMMTT")]
        public string RevisionsdatumDerDatei { get; set; }

        public override string ToString()
        {
            // Without a manufacturer name the base text is used; otherwise, e.g. Herstellername
            // "X" with BlattNummer 2, the text is "X (Blatt 2)".
            if (string.IsNullOrEmpty(Herstellername))
                return base.ToString();
            return $"{Herstellername} (Blatt {BlattNummer})";
        }
    }
}
