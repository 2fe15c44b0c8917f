/*
 * Models the 950.01 supply-connection record, which sits under a 950 record and is itself the
 * declared parent of the 950.21 core records. Values are nullable properties whose first
 * VdiDisplayName argument gives the field position. Several descriptions link fields by that
 * number, such as the Steckverbinder text that applies when position 5 holds 99. The constructor
 * only forwards to the base class.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.01", "Einspeisungsanschlüsse (950.01)", "950")]
    public class Einspeisungsanschlüsse : Vdi3805RecordIndexed
    {
        public Einspeisungsanschlüsse(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The declared parent type is 950.
        /// </summary>
        [Browsable(false)] public ElektroUndKommunikationsanschlüsseLeistungsdaten ParentRecord => base.ParentRecord as ElektroUndKommunikationsanschlüsseLeistungsdaten;
        
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Netzanschluss")]
        [Description("siehe Tabelle 7; unbesetzt, falls nicht zutreffend")]
        public int? Netzanschluss { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Länge Anschlusskabel (Produkt)", "m")]
        [Description("z. B. 1,5; unbesetzt, falls nicht zutreffend")]
        public double? LängeAnschlusskabel { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Steckverbinder")]
        [Description("siehe Tabelle 8")]
        public int? Steckverbinder { get; set; }

        /// <summary>
        /// Only meaningful when Steckverbinder at position 5 is 99. Nothing in this class enforces
        /// that pairing, so both values can be set independently.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Bezeichnung der Steckverbinder")]
        [Description("wenn lfd. Nr. 5 = 99")]
        public string BezeichnungDerSteckverbinder { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Leiterklasse (Leiterart)")]
        [Description(
            "1 = eindrähtig, 2 = mehrdrähtig, 3 = feindrähtig, 4 = feinstdrähtig Anmerkung: nach IEC / EN 60228, unbesetzt, falls nicht zutreffend")]
        public int? Leiterklasse { get; set; }

        /// <summary>
        /// Unit code for positions 9 and 10. Unlike the 950.21 version it offers only 1 to 3, with
        /// no Mikrometer option.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Auswahl Einheit Aderquerschnitt/Leiterdurchmesser")]
        [Description("1 = mm2, 2 = mm, 3 = AWG, unbesetzt, falls nicht zutreffend")]
        public int? AuswahlEinheitAderquerschnitt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Minimaler Leiterdurchmesser/Querschnitt für Anschluss")]
        [Description("z. B. 0,75 z. B. Aderquerschnitt, unbesetzt, falls nicht zutreffend")]
        public double? MinimalerLeiterdurchmesser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Maximaler Leiterdurchmesser/Querschnitt für Anschluss")]
        [Description("z. B. 0,9, unbesetzt, falls nicht zutreffend")]
        public double? MaximalerLeiterdurchmesser { get; set; }

        /// <summary>
        /// Count of cores or terminals in pieces. As a nullable int it can be left empty when not
        /// applicable.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Ader-/Anschlussanzahl", "Stück")]
        [Description("z. B. 1,2,3, … unbesetzt, falls nicht zutreffend")]
        public int? AderUndAnschlussanzahl { get; set; }
    }
}
