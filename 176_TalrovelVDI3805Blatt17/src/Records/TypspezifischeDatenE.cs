/*
 * Declares the record class for code 710.05. Its nullable properties hold the outlet-side
 * pressure, the setting as a number, as text and with its step count, and the minimum required
 * flow. Construction passes everything to Vdi3805RecordIndexed, and ParentRecord narrows the
 * parent to VentilGrunddaten.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.05", "Daten E / Sollwerte (Q) (710.05)", "700", false, false)]
    public class TypspezifischeDatenE : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenE(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [System.ComponentModel.Browsable(false)]
        public new VentilGrunddaten ParentRecord
        {
            get
            {
                return base.ParentRecord as VentilGrunddaten;
            }
        }

        /// <summary>
        /// Given in bar: 4.0 stands for 400 000 Pa.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(3, "Ausgangsseitiger Druck", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"0.0 bis 99.0")]
        public double? AusgangsseitigerDruck { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung E (numerisch)")]
        public double? EinstellungENumerisch { get; set; }

        /// <summary>
        /// Declared as double?, unlike the int? step counts in records C and D. As there, null
        /// means continuous adjustment and 0 means the last setting.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung E")]
        [System.ComponentModel.Description(@"leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung")]
        public double? ZahlDerSchritteDerEinstellungE { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(6, "Minimaler Durchfluss", "m³/h")]
        [System.ComponentModel.Description(@"≥ 0.0	mindestens notwendiger Volumenstrom")]
        public double? MinimalerDurchfluss { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(7, "Einstellung E (alphanumerisch)")]
        [System.ComponentModel.Description(@"z. B. offen, N")]
        public string EinstellungEAlphanumerisch { get; set; }
    }
}
