/*
 * Holds one parsed record of Satzart 710.11 for a ring-main valve: the flow and pressure
 * difference through the straight passage, plus setting J as text, number and step width. The
 * values are nullable or string auto-properties carrying field numbers 3 to 7, units and
 * descriptions for display, and the class does no checking of its own.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.11: Daten J / Ringleitungsarmatur
    /// </summary>
    [VdiRecordAttribute(17, "710.11", "Daten J / Ringleitungsarmatur (710.11)", "700")]
    public class TypspezifischeDatenJ : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenJ(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed view of the parent; null when the parent is not a VentilGrunddaten.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        /// <summary>
        /// The flow is in ℓ/h, from 0,0001 to 999 999 per the description; 1 m³/h corresponds to
        /// 1000 ℓ/h.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"Durchfluss im Durchgang", "ℓ/h")]
        [System.ComponentModel.Description("0,0001 bis 999 999")]
        public double? DurchflussImDurchgang
        {
            get;
            set;
        }

        /// <summary>
        /// The pressure difference is in 1,0 · 10^2 Pa, so a stored 12 stands for 1200 Pa; the
        /// description allows negative values down to –99 999.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"Druckdifferenz im Durchgang", @"1,0 · 102 Pa")]
        [System.ComponentModel.Description("–99 999 bis 99 999")]
        public double? DruckdifferenzImDurchgang
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"Einstellung J (alphanumerisch)")]
        [System.ComponentModel.Description("z.B. offen, Werkseinstellung")]
        public string EinstellungJAlphanumerisch
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Einstellung J (numerisch)")]
        public double? EinstellungJNumerisch
        {
            get;
            set;
        }

        /// <summary>
        /// Empty means a continuous setting and the German "null" (zero) means the last setting;
        /// the double? keeps the two apart.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(7, @"Schrittweite der Einstellung J")]
        [System.ComponentModel.Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer= kontinuierliche Einstellung, null= letzte Einstellung")]
        public double? SchrittweiteDerEinstellungJ
        {
            get;
            set;
        }
    }
}
