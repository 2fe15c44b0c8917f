/*
 * Holds one indexed record of type-specific data under record key 710.01. Its fields are the
 * control deviation Xp with its step count, an alphanumeric and a numeric setting with their step
 * count, and kv values for the setting and for thermal disinfection. It also holds the sound
 * protection class, the dp measuring range, a set point and the effective pressure. Each value is
 * a nullable auto-property, so an empty field stays null rather than zero.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// The attribute ties the class to sheet 17 and to the record key 710.01 that its title also
    /// shows.
    /// </summary>
    [VdiRecord(17, "710.01", "Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)", "700", false, false)]
    public class TypspezifischeDatenA : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) hides this from property grids, and because it is get-only it can be
        /// assigned only in a constructor of this class.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord
        {
            get;
        }

        [VdiDisplayName(3, "Regeldifferenz (Xp)", "K")]
        [Category("Satzdaten")]
        public double? Regeldifferenz
        {
            get; set;
        }

        /// <summary>
        /// A null value here is the empty field and means a continuous setting, while 0 marks the
        /// last setting, so converting null to 0 would change the meaning.
        /// </summary>
        [VdiDisplayName(4, "Zahl der Schritte der Regeldifferenz")]
        [Category("Satzdaten"), Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        public int? SchritteRegeldifferenz
        {
            get; set;
        }

        [VdiDisplayName(5, "Einstellung alphanumerisch")]
        [Category("Satzdaten"), Description("z.B. Offen, kvmax")]
        public string EinstellungAlphanumerisch
        {
            get; set;
        }

        [VdiDisplayName(6, "Einstellung numerisch")]
        [Category("Satzdaten")]
        public double? EinstellungNumerisch
        {
            get; set;
        }

        [VdiDisplayName(7, "Zahl der Schritte der Einstellung")]
        [Category("Satzdaten"), Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        public int? SchritteEinstellung
        {
            get; set;
        }

        [VdiDisplayName(8, "kV-Wert bezogen auf den Einstellwert", "m³/h")]
        [Category("Satzdaten")]
        public double? KvWertEinstellung
        {
            get; set;
        }

        [VdiDisplayName(9, "kV-Wert bei therm. Desinfektion.", "m³/h")]
        [Category("Satzdaten")]
        public double? KvWertDesinfektion
        {
            get; set;
        }

        /// <summary>
        /// Only the values 1 and 2, for the DIN 4109 classes, are described, but the int? property
        /// itself accepts any value.
        /// </summary>
        [VdiDisplayName(10, "Schallschutzklasse")]
        [Category("Satzdaten"), Description("1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzkalsse 2, DIN 4109")]
        public int? Schallschutzklasse
        {
            get; set;
        }

        [VdiDisplayName(11, "dpmin", "hPa")]
        [Category("Satzdaten"), Description("min. Messbereich")]
        public double? Pmin
        {
            get; set;
        }

        [VdiDisplayName(12, "dpmax", "hPa")]
        [Category("Satzdaten"), Description("max. Messbereich")]
        public double? Pmax
        {
            get; set;
        }

        [VdiDisplayName(13, "Sollwert", "m³/h")]
        [Category("Satzdaten"), Description("0,001 bis 999999")]
        public double? Sollwert
        {
            get; set;
        }

        [VdiDisplayName(14, "Wirkdruck (dp Drosseldruck)", "hPa")]
        [Category("Satzdaten"), Description("Druckabfall über das Ventil")]
        public double? Wirkdruck
        {
            get; set;
        }
    }
}
