/*
 * Holds one indexed data record for a circulation-loop fitting under a VentilGrunddaten parent:
 * flow and pressure difference through the straight path, plus one setting as text, number and
 * step width.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Utils;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.11", "Daten J / Ringleitungsarmatur (710.11)", "700", false)]
    public class TypspezifischeDatenJ : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Durchfluss im Durchgang", "l/h")]
        [Description("0,0001 bis 999999")]
        public double? DurchflussImDurchgang { get; set; }

        /// <summary>
        /// Unlike the flow, this value may be negative, down to -99999 hPa per the Description,
        /// while the flow must be at least 0.0001 l/h.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Druckdifferenz im Durchgang", "hPa")]
        [Description("-99999 bis 99999")]
        public double? DruckdifferenzImDurchgang { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung J (alphanumerisch)")]
        [Description("z.B. offen, Werkseinstellung")]
        public string EinstellungJAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung J (numerisch)")]
        public double? EinstellungJNumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Schrittweite der Einstellung J")]
        [Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellung null= letzte Einstellung")]
        public double? SchrittweiteDerEinstellungJ { get; set; }
    }
}
