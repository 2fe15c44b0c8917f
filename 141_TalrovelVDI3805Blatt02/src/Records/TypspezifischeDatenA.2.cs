/*
 * Holds record 710.01, the type-specific data A of a valve. It covers control deviation (Xp) and
 * its step, and setting A in text and numeric form with a step size. It also holds the flow
 * coefficients kvb, kv and kvs, noise and measuring pressure limits, the set flow and the
 * differential pressure. Every value is a nullable double or a string, so an empty field stays
 * distinct from zero. The VdiDisplayName numbers run from 3 to 15 in declaration order, with the
 * label and unit shown under the Satzdaten category.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.01", "Daten A/Regeldiff., kv - Werte, Einstellungen (710.01)", "700", false, false)]
    public class TypspezifischeDatenA : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => null;

        [VdiDisplayName(3, "Regeldifferenz (Xp)", "K")]
        [Description("> 0 Thermostatventil bei der Einstellung")]
        [Category("Satzdaten")]
        public double? Regeldifferenz { get; set; }

        [VdiDisplayName(4, "Schrittweite der Regeldifferenz")]
        [Description("> 0 bis zur nächsten Einstellung")]
        [Category("Satzdaten")]
        public double? SchrittweiteDerRegeldifferenz { get; set; }

        [VdiDisplayName(5, "Einstellung A (alphanumerisch)")]
        [Description("z. B. offen, Werkseinstellung")]
        [Category("Satzdaten")]
        public string EinstellungAAlphanumerisch { get; set; }

        [VdiDisplayName(6, "Einstellung A (numerisch)")]
        [Category("Satzdaten")]
        public double? EinstellungANumerisch { get; set; }

        [VdiDisplayName(7, "Schrittweite der Einstellung A")]
        [Category("Satzdaten")]
        public double? SchrittweiteDerEinstellung { get; set; }

        /// <summary>
        /// Kvb and Kv apply only to single-pipe systems: kvb is the flow through the bypass path
        /// and kv the flow through the heating-surface path, both in m³/h.
        /// </summary>
        [VdiDisplayName(8, "kvb-Wert", "m3/h")]
        [Description("nur bei Einrohrsystemen (über den Bypasspfad)")]
        [Category("Satzdaten")]
        public double? Kvb { get; set; }

        [VdiDisplayName(9, "kv-Wert", "m3/h")]
        [Description("nur bei Einrohrsystemen: kvH-Wert (über den Heizflächen-pfad)")]
        [Category("Satzdaten")]
        public double? Kv { get; set; }

        /// <summary>
        /// Kvs is tied to the chosen setting value rather than to a single-pipe flow path.
        /// </summary>
        [VdiDisplayName(10, "kvs-Wert", "m³/h")]
        [Description("bezogen auf den Einstellwert")]
        [Category("Satzdaten")]
        public double? Kvs { get; set; }

        [VdiDisplayName(11, "Δpmax", "hPa")]
        [Description("Geräuschgrenze")]
        [Category("Satzdaten")]
        public double? Dpmax { get; set; }

        /// <summary>
        /// Together with the next field, this bounds the pressure loss caused by a flow-measuring
        /// device, in hPa, from minimum to maximum.
        /// </summary>
        [VdiDisplayName(12, "Δpmin. Messeinrichtung", "hPa")]
        [Description("anfallender minimaler Druckverlust einer Einrichtung zur Messung")]
        [Category("Satzdaten")]
        public double? DpminMesseinrichtung { get; set; }

        [VdiDisplayName(13, "Δpmax.Messeinrichtung", "hPa")]
        [Description("anfallender maximaler Druckverlust einer Einrichtung zur Messung")]
        [Category("Satzdaten")]
        public double? DpmaxMesseinrichtung { get; set; }

        [VdiDisplayName(14, "Sollwert (Q)", "m³/h")]
        [Description("≥ 0.0")]
        [Category("Satzdaten")]
        public double? Sollwert { get; set; }

        [VdiDisplayName(15, "Wirkdruck (Δp Drosseldruck)", "hPa")]
        [Description("Druckdifferenz über dem Ventil")]
        [Category("Satzdaten")]
        public double? Wirkdruck { get; set; }
    }
}
