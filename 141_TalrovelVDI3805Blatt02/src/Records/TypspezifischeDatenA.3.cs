/*
 * Holds record 710.01 of sheet 2, which its VdiRecord attribute places under record type 700,
 * matching ParentRecord's ArmaturenGrunddaten type. Eleven values at display positions 3 through
 * 13 describe the control difference, presetting, kV values and pressure limits. Ten of them are
 * nullable doubles so missing fields stay null, and EinstellungAlphanumerisch holds text. Unlike
 * the sibling records, it has no record links and does not override InitializeProperties.
 */
using System;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.Types;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Exceptions;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.01", "Typspezifische Daten A (710.01)", "700")]
    public class TypspezifischeDatenA : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) hides this property from property browsers, so only the Satzdaten
        /// values appear there.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            get
            {
                return null;
            }
        }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Regeldifferenz (XP)n")]
        [Description("Thermostatventil")]
        public double? Regeldifferenz
        {
            get;
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Schrittweite der Regeldifferenz")]
        [Description("bis zur nächsten Einstellung")]
        public double? SchritteRegeldifferenz
        {
            get;
            set;
        }

        /// <summary>
        /// Text and numeric settings are kept apart: a setting such as Offen or Werkseinstellung
        /// goes here, and a numeric setting goes in EinstellungNumerisch, with its step size in
        /// SchritteEinstellung.
        /// </summary>
        [Description("z.B. Offen, Werkseinstellung")]
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung alphanumerisch")]
        public String EinstellungAlphanumerisch
        {
            get;
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung numerisch")]
        public double? EinstellungNumerisch
        {
            get;
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Schrittweite der Einstellung")]
        public double? SchritteEinstellung { get; set; }

        /// <summary>
        /// Per the descriptions, this value applies only to one-pipe systems, and for those KvWert
        /// holds the Kvh value; nothing in this class enforces that pairing.
        /// </summary>
        [Description("nur bei Einrohrsystemen")]
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Kvb-Wert über Bypass")]
        public double? KvWertBypass { get; set; }

        [Description("bei Einrohrsystemen Kvh")]
        [Category("Satzdaten")]
        [VdiDisplayName(9, "kV-Wert")]
        public double? KvWert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "kV-Wert bezogen auf den Einstellwert")]
        public double? KvWertEinstellwert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "dp-max")]
        [Description("Geräuschgrenze")]
        public double? DpMax { get; set; }

        /// <summary>
        /// Pmin and Pmax at positions 12 and 13 give the measuring device's range, distinct from
        /// DpMax at position 11, which is the noise limit.
        /// </summary>
        [Description("min. Messbereich")]
        [VdiDisplayName(12, "dpmin Messeinrichtung")]
        [Category("Satzdaten")]
        public double? Pmin { get; set; }

        [Description("max. Messbereich")]
        [Category("Satzdaten")]
        [VdiDisplayName(13, "dpmax Messeinrichtung")]
        public double? Pmax { get; set; }
    }
}
