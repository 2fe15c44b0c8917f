/*
 * Holds one parsed record of Satzart 710.09 for an overflow valve: the outlet-side pressure plus
 * setting H as a number, a step count and text. The four values are nullable or string
 * auto-properties tagged with field numbers 3 to 6, units and descriptions for display, and the
 * class adds no checks.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.09: Daten H / Überströmventil
    /// </summary>
    [VdiRecordAttribute(17, "710.09", "Daten H / Überströmventil (710.09)", "700")]
    public class TypspezifischeDatenH : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenH(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed view of the parent; null when the parent is not a VentilGrunddaten.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        /// <summary>
        /// The pressure is in 1,0 · 10^5 Pa, which is 1 bar, so 3.5 stands for 350 000 Pa; the
        /// description gives 0,0 to 99,0, measured against atmosphere by default.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"ausgangsseitiger Druck", @"1,0 · 105 Pa")]
        [System.ComponentModel.Description("0,0 bis 99,0 standardmäßig Druck gegen Atmosphäre")]
        public double? AusgangsseitigerDruck
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"Einstellung H (numerisch)")]
        public double? EinstellungHNumerisch
        {
            get;
            set;
        }

        /// <summary>
        /// Empty means a continuous setting and the German "null" means zero, the last setting; the
        /// int? keeps the two apart.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"Zahl der Schritte der Einstellung H")]
        [System.ComponentModel.Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer= kontinuierliche Einstellung, null= letzte Einstellung")]
        public int? ZahlDerSchritteDerEinstellungH
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Einstellung H (alphanumerisch)")]
        [System.ComponentModel.Description("z.B. offen, Werkseinstellung")]
        public string EinstellungHAlphanumerisch
        {
            get;
            set;
        }
    }
}
