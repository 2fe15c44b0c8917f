/*
 * Declares the record class for code 710.03. Its nullable properties hold one set-point row: a
 * flow as mass in kg/h and as volume in m³/h, a differential pressure, and the setting as text, as
 * a number and with its step count. Opening pressure, closing spring and mounting position follow.
 * Construction and ParentRecord work as in the other 710 records: everything passes to
 * Vdi3805RecordIndexed and the parent is narrowed to VentilGrunddaten.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.03", "Daten C / Sollwerte (710.03)", "700", false, false)]
    public class TypspezifischeDatenC : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenC(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [System.ComponentModel.Browsable(false)]
        public new VentilGrunddaten ParentRecord
        {
            get
            {
                // Returns null rather than throwing when the parent is absent or is not a
                // VentilGrunddaten.
                return base.ParentRecord as VentilGrunddaten;
            }
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(3, "Massenstrom", @"kg/h")]
        [System.ComponentModel.Description(@"≥ 0.0")]
        public double? Massenstrom { get; set; }

        /// <summary>
        /// In units of 10^2 Pa, the upper limit of 99 000 equals 9 900 000 Pa, or 99 bar.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(4, "Differenzdruck", @"1,0 · 10<sup>2</sup> Pa")]
        [System.ComponentModel.Description(@"0 bis 99 000
nichtlinearer Bereich der Kennlinie,  ∆pVentil,ist")]
        public double? Differenzdruck { get; set; }

        /// <summary>
        /// A C# null and the Description's "null" differ here. An empty field, which the property
        /// holds as null, means continuous adjustment. A 0 (German "null") marks the last setting,
        /// and a value such as 5 gives the steps up to the next setting.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung C")]
        [System.ComponentModel.Description(@"leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung")]
        public int? ZahlDerSchritteDerEinstellungC { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(6, "Volumenstrom (V)", "m<sup>3</sup>/h")]
        [System.ComponentModel.Description(@"0.001 bis 999 999")]
        public double? Volumenstrom { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(7, "Einstellung C (alphanumerisch)")]
        [System.ComponentModel.Description(@"z.B. offen, N")]
        public string EinstellungCAlphanumerisch { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(8, "Öffnungsdruck (p<sub><small>ö</small></sub>)", @"1,0 · 10<sup>2</sup> Pa")]
        [System.ComponentModel.Description(@"in Abhängigkeit der Durchflussrichtung")]
        public double? Öffnungsdruck { get; set; }

        /// <summary>
        /// Coded as 1 = yes and 2 = no, so 0 is not a listed code.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(9, "mit Schließfeder")]
        [System.ComponentModel.Description(@"1 = ja, 2 = nein")]
        public int? MitSchließfeder { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(10, "Einbaulage")]
        [System.ComponentModel.Description(@"1 bis 3 siehe Tabelle 2")]
        public int? Einbaulage { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(11, "Einstellung C (numerisch)")]
        public double? EinstellungCNumerisch { get; set; }
    }
}
