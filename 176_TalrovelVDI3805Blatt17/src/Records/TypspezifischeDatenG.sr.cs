/*
 * Holds one parsed record of Satzart 710.08 for a measuring device: differential pressure limits,
 * pressure measuring range, flow velocity and flow limits, installation position, displayed unit
 * and setting F. Every value is a nullable or string auto-property, labelled by attributes with
 * field numbers 3 to 16, units and description texts for display. The class does no conversion or
 * validation of its own.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.08: Daten G / Messeinrichtungen
    /// </summary>
    [VdiRecordAttribute(17, "710.08", "Daten G / Messeinrichtungen (710.08)", "700")]
    public class TypspezifischeDatenG : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenG(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed view of the base parent; it is null when the parent is absent or not a
        /// VentilGrunddaten, and it is hidden from the property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        /// <summary>
        /// The unit text reads as 1,0 · 10^2 Pa with the exponent written inline, so a stored 5
        /// means 500 Pa. The pressure range fields below use 10^5 Pa, where a stored 5 means 500
        /// 000 Pa.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"minimaler Differenzdruck", @"1,0 · 102Pa")]
        [System.ComponentModel.Description("≥0.0")]
        public double? MinimalerDifferenzdruck
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"maximaler Differenzdruck", @"1,0 · 102Pa")]
        [System.ComponentModel.Description("≥0.0")]
        public double? MaximalerDifferenzdruck
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"Druckmessbereich von", @"1,0 · 105Pa")]
        [System.ComponentModel.Description("≥0.0")]
        public double? DruckmessbereichVon
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Druckmessbereich bis", @"1,0 · 105Pa")]
        [System.ComponentModel.Description("≥0.0")]
        public double? DruckmessbereichBis
        {
            get;
            set;
        }

        /// <summary>
        /// The description ties this velocity to field 3, MinimalerDifferenzdruck, and ties the
        /// maximum velocity to field 4, so each velocity goes with the pressure limit of the same
        /// rank.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(7, @"minimale Fließgeschwindigkeit (bezogen auf lfd.Nr. 3)", @"m/s")]
        [System.ComponentModel.Description("≥0.0")]
        public double? MinimaleFließgeschwindigkeit
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(8, @"maximale Fließgeschwindigkeit (bezogen auf lfd.Nr. 4)", @"m/s")]
        [System.ComponentModel.Description("≥0.0")]
        public double? MaximaleFließgeschwindigkeit
        {
            get;
            set;
        }

        /// <summary>
        /// The flow limits are in m³/h. A device that reports in l/s, one of the Messeinheit
        /// examples, needs converting: 1 l/s is 3.6 m³/h.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(9, @"minimaler Durchfluss", @"m³/h")]
        [System.ComponentModel.Description("≥0.0")]
        public double? MinimalerDurchfluss
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(10, @"maximaler Durchfluss", @"m³/h")]
        [System.ComponentModel.Description("≥0.0")]
        public double? MaximalerDurchfluss
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(11, @"Messanzeige")]
        [System.ComponentModel.Description("Nicht mehr verwenden")]
        public int? Messanzeige
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(12, @"Einbaulage")]
        [System.ComponentModel.Description("Siehe Tabelle 6")]
        public int? Einbaulage
        {
            get;
            set;
        }

        /// <summary>
        /// Free text naming the unit the device shows; it does not change the units of the numeric
        /// fields above, which are fixed by their attributes.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(13, @"Messeinheit")]
        [System.ComponentModel.Description("z.B. °C, l/s, m³/h, kW, hPa, MPa")]
        public string Messeinheit
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(14, @"Einstellung F (alphanumerisch)")]
        [System.ComponentModel.Description("z.B. offen, Werkseinstellung")]
        public string EinstellungFAlphanumerisch
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(15, @"Einstellung F (numerisch)")]
        public double? EinstellungFNumerisch
        {
            get;
            set;
        }

        /// <summary>
        /// Empty means a continuous setting and the German "null" means zero, the last setting; the
        /// nullable type keeps "no value" apart from 0.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(16, @"Zahl der Schritte der Einstellung F")]
        [System.ComponentModel.Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer= kontinuierliche Einstellung, null= letzte Einstellung")]
        public double? ZahlDerSchritteDerEinstellungF
        {
            get;
            set;
        }
    }
}
