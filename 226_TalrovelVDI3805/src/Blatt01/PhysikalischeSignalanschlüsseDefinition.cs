/*
 * Declares record type 950.02 as a class whose properties mirror the record's numbered fields 3 to
 * 15, each tagged through attributes with its field number, display name, optional unit, category
 * and description. The constructor forwards the library, the raw record text and the record
 * information to Vdi3805RecordIndexed, and ParentRecord narrows the base parent with the as
 * operator, so a parent of any other type yields null.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Record type 950.02, a child of record 950; it is laid out like 950.01 and adds signal fields
    /// 12 to 15.
    /// </summary>
    [VdiRecord(1, "950.02", "Physikalische Signalanschlüsse (950.02)", "950")]
    public class PhysikalischeSignalanschlüsse : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Passes all three arguments to the base class unchanged; the constructor body sets no
        /// property itself.
        /// </summary>
        public PhysikalischeSignalanschlüsse(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The declared parent type is 950.
        /// </summary>
        [Browsable(false)] public ElektroUndKommunikationsanschlüsseLeistungsdaten ParentRecord => base.ParentRecord as ElektroUndKommunikationsanschlüsseLeistungsdaten;
        
        /// <summary>
        /// Field 3 takes a table 7 code, and the nullable int lets a field left unbesetzt stay
        /// null.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Signalanschluss")]
        [Description("siehe Tabelle 7; unbesetzt, falls nicht zutreffend")]
        public int? Signalanschluss { get; set; }

        /// <summary>
        /// The unit m comes from the VdiDisplayName argument, so the example 1,5 means 1.5 m.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Länge Anschlusskabel (Produkt)", "m")]
        [Description("z. B. 1,5; unbesetzt, falls nicht zutreffend")]
        public double? LängeAnschlusskabel { get; set; }

        /// <summary>
        /// Takes table 8 codes; the value 99 is the case in which field 6 carries the connector
        /// name.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Steckverbinder")]
        [Description("siehe Tabelle 8; unbesetzt, falls nicht zutreffend")]
        public int? Steckverbinder { get; set; }

        /// <summary>
        /// The description ties this text to field 5 being 99, but the setter accepts any string
        /// whatever field 5 holds.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Bezeichnung der Steckverbinder")]
        [Description("wenn lfd. Nr. 5 = 99")]
        public string BezeichnungDerSteckverbinder { get; set; }

        /// <summary>
        /// Field 7 uses the same codes 1 to 4 as Leiterklasse in 950.01, under a different property
        /// name.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Leiterart für Klemmanschluss")]
        [Description(
            "1 = eindrähtig, 2 = mehrdrähtig, 3 = feindrähtig, 4 = feinstdrähtig; Anmerkung: nach IEC / EN 60228, unbesetzt, falls nicht zutreffend")]
        public int? LeiterartFürKlemmanschluss { get; set; }

        /// <summary>
        /// Sets the unit of fields 9 and 10: 1 means mm², 2 means mm and 3 means AWG.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Auswahl Einheit Aderquerschnitt/Leiterdurchmesser")]
        [Description("1 = mm2, 2 = mm, 3 = AWG, unbesetzt, falls nicht zutreffend")]
        public int? AuswahlEinheitAderquerschnitt { get; set; }

        /// <summary>
        /// Read in the unit chosen by field 8, so 0,75 with code 2 means a 0.75 mm diameter.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Minimaler Leiterdurchmesser/Querschnitt für Anschluss")]
        [Description("z. B. 0,75 z. B. Aderquerschnitt, unbesetzt, falls nicht zutreffend")]
        public double? MinimalerLeiterdurchmesser { get; set; }

        /// <summary>
        /// Upper bound paired with field 9 in the same unit, so 0,9 with code 1 means 0.9 mm².
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Maximaler Leiterdurchmesser/Querschnitt für Anschluss")]
        [Description("z. B. 0,9, unbesetzt, falls nicht zutreffend")]
        public double? MaximalerLeiterdurchmesser { get; set; }

        /// <summary>
        /// Declared as a double, unlike the int in Einspeisungsanschlüsse, so both types differ
        /// when compared or mapped.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Ader-/Anschlussanzahl", "Stück")]
        [Description("z. B. 1,2,3, …, unbesetzt, falls nicht zutreffend")]
        public double? AderUndAnschlussanzahl { get; set; }

        /// <summary>
        /// Frequency response in Hz, left null when not applicable.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Frequenzgang", "Hz")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? Frequenzgang { get; set; }

        /// <summary>
        /// Sampling rate in samples per second, the unit 1/s given in the attribute.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Abtastrate", "1/s")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? Abtastrate { get; set; }

        /// <summary>
        /// A table 10 code stored as a double.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Werkstoff des Leiters")]
        [Description("siehe Tabelle 10")]
        public double? WerkstoffDesLeiters { get; set; }

        /// <summary>
        /// Not marked as optional; 1 means potential-free and 2 means potential-bearing.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Kontakt")]
        [Description("1 = potentialfrei, 2 = potentialbehaftet")]
        public int? Kontakt { get; set; }
    }
}
