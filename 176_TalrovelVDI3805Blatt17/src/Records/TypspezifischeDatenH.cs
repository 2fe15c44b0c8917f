/*
 * Maps the fields of record 710.09 onto typed, nullable properties, each reading and writing an
 * item of the inherited record through a fixed key string. The record holds the outlet-side
 * pressure and the numeric, step-count and text forms of setting H. Several keys repeat ones used
 * in TypspezifischeDatenG for different fields, so what a key means depends on the record type
 * that owns it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.09", "Daten H / Überströmventil (710.09)", "700", false, false)]
    public class TypspezifischeDatenH : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// By default the value is gauge pressure against atmosphere: 2.5 means 2.5 bar above
        /// atmospheric. The allowed range is 0.0 to 99.0.
        /// </summary>
        [VdiDisplayName(3, "ausgangsseitiger Druck", "bar", false)]
        [Category("Satzdaten")]
        [Description("0,0 bis 99,0 standardmäßig Druck gegen Atmosphäre")]
        public double? AusgangsseitigerDruck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33303");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33303", value);
            }
        }

        [VdiDisplayName(4, "Einstellung H (numerisch)", false)]
        [Category("Satzdaten")]
        public double? EinstellungHNumerisch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33304");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33304", value);
            }
        }

        /// <summary>
        /// As in TypspezifischeDatenG, "null" in the description is German for zero (last setting),
        /// while an empty field means continuous setting.
        /// </summary>
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung H", false)]
        [Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellung; null= letzte Einstellung")]
        [Category("Satzdaten")]
        public double? ZahlDerSchritteDerEinstellungH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // TypspezifischeDatenG uses this key for MinimalerDifferenzdruck; here it holds
                // the step count of setting H.
                return GetItemDouble("33000432-33305");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33305", value);
            }
        }

        [Description("z.B. offen, Werkseinstellung")]
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung H (alphanumerisch)", false)]
        public string EinstellungHAlphanumerisch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The same key holds EinstellungFAlphanumerisch in TypspezifischeDatenG.
                return GetItemString("33000432-33388");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemString("33000432-33388", value);
            }
        }
    }
}
