/*
 * Holds one 950.21 record, which carries core (Ader) connection data, as typed properties. The
 * library, the raw record text and the record information all pass to Vdi3805RecordIndexed. The
 * VdiRecord attribute ties the class to type 950.21 and names 950.01 as its parent, and
 * ParentRecord narrows the inherited parent to Einspeisungsanschlüsse. Each data property gets its
 * field position from the first VdiDisplayName argument and is grouped under Satzdaten.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.21", "Anschlussdaten Adern (am Produkt) (950.21)", "950.01")]
    public class AnschlussdatenAdernAmProdukt : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Hands the library, the raw record text and its record information straight to the base.
        /// The body adds no setup, so these properties are not filled by this class's own code.
        /// </summary>
        public AnschlussdatenAdernAmProdukt(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The declared parent type is 950.01, the supply-connection record.
        /// </summary>
        [Browsable(false)] public Einspeisungsanschlüsse ParentRecord => base.ParentRecord as Einspeisungsanschlüsse;
        
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Adernbeschreibung")]
        public string Adernbeschreibung { get; set; }

        /// <summary>
        /// Nullable, so the field can stay empty as the description allows. The codes run from 1 to
        /// 5, while the same field on the 950.01 record stops at 4 and has no Lichtwellenleiter
        /// entry.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Leiterklasse (Leiterart)")]
        [Description("1 = eindrähtig, 2 = mehrdrähtig, 3 = feindrähtig, 4 = feinstdrähtig, 5 = Lichtwellenleiter Anmerkung: nach IEC / EN 60228; unbesetzt, falls nicht zutreffend")]
        public int? Leiterklasse { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Adernkennzeichnung")]
        [Description("siehe Tabelle 9")]
        public int? Adernkennzeichnung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Kennzeichnung der mechanischen Codierung (Ader)")]
        [Description("z. B. 41")]
        public string KennzeichnungDerMechanischenCodierung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Kennzeichnung der Farbcodierung (Ader)")]
        [Description("z. B. rosa-schwarz")]
        public string KennzeichnungDerFarbcodierung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Werkstoff des Leiters")]
        [Description("siehe Tabelle 10")]
        public double? WerkstoffDesLeiters { get; set; }

        /// <summary>
        /// Sets the unit for the two diameter/cross-section values below. With code 1 a value of
        /// 0,75 reads as 0,75 mm2, and with code 3 the same field holds an AWG size.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Auswahl Einheit Aderquerschnitt")]
        [Description("1 = mm2, 2 = mm, 3 = AWG, 4 = Mikrometer; unbesetzt, falls nicht zutreffend")]
        public int? AuswahlEinheitAderquerschnitt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Minimaler Leiterdurchmesser/Querschnitt für Ader")]
        [Description("z. B. 0,75, z. B. Aderquerschnitt; unbesetzt, falls nicht zutreffend")]
        public double? MinimalerLeiterdurchmesser { get; set; }

        /// <summary>
        /// Together with the minimum at position 10 this gives a range in the unit chosen at
        /// position 9, for example 0,75 to 0,9. Nothing in this class checks that the minimum stays
        /// below the maximum.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Maximaler Leiterdurchmes-ser/Querschnitt für Ader")]
        [Description("z. B. 0,9; unbesetzt, falls nicht zutreffend")]
        public double? MaximalerLeiterdurchmes { get; set; }
    }
}
