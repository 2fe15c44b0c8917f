/*
 * Holds the measuring-device data block (G) of a fitting: differential pressure limits, the
 * pressure measuring range, flow velocities and flow rates, display and output descriptions, and
 * the G setting. Through its attributes, each property carries its running number, unit and
 * category, and the numbers run without gaps from 3 to 18. ParentRecord ties the record to its
 * ArmaturenGrunddaten owner.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Settings;
using static Talrovel.VDI3805.Attributes.VdiRecordAttribute;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(Type.Datensatz, "710.09", "Daten G/Messeinrichtungen (710.09)", "700", false, false)]
    public class Messeinrichtungen
        : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The ranges in the Description attributes are display text only; nothing in this class
        /// enforces them, so a value such as 0.0 can still be set.
        /// </summary>
        [Description("> 0.0")]
        [VdiDisplayName(3, "Minimaler Differenzdruck", "hPa")]
        [Category("Satzdaten")]
        public double? MinimalerDifferenzdruck { get; set; }

        [Description("> 0.0")]
        [VdiDisplayName(4, "Maximaler Differenzdruck", "hPa")]
        [Category("Satzdaten")]
        public double? MaximalerDifferenzdruck { get; set; }

        /// <summary>
        /// Pressures in this record are in hPa, while the pressure in Sicherheitsventil is in bar;
        /// 1 bar equals 1000 hPa.
        /// </summary>
        [Description("≥ 0.0")]
        [VdiDisplayName(5, "Druckmessbereich von", "hPa")]
        [Category("Satzdaten")]
        public double? DruckmessbereichVon { get; set; }

        [Description("≥ 0.0")]
        [VdiDisplayName(6, "Druckmessbereich bis", "hPa")]
        [Category("Satzdaten")]
        public double? DruckmessbereichBis { get; set; }

        /// <summary>
        /// This velocity and the next one refer to the pressures at running numbers 3 and 4, so
        /// each belongs with its pressure; for example, this minimum velocity goes with
        /// MinimalerDifferenzdruck.
        /// </summary>
        [VdiDisplayName(7, "Minimale Fließgeschwindigkeit (bezogen auf lfd. Nr. 3)", "m/s")]
        [Category("Satzdaten")]
        public double? MinimaleFließgeschwindigkeit { get; set; }

        [VdiDisplayName(8, "Maximale Fließgeschwindigkeit (bezogen auf lfd. Nr. 4)", "m/s")]
        [Category("Satzdaten")]
        public double? MaximaleFließgeschwindigkeit { get; set; }

        [VdiDisplayName(9, "Minimaler Durchfluss", "m³/h")]
        [Category("Satzdaten")]
        public double? MinimalerDurchfluss { get; set; }

        [VdiDisplayName(10, "Maximaler Durchfluss", "m³/h")]
        [Category("Satzdaten")]
        public double? MaximalerDurchfluss { get; set; }

        [Description("siehe Tabelle 6 Nicht mehr verwenden")]
        [VdiDisplayName(11, "Messanzeige")]
        [Category("Satzdaten")]
        public int? Messanzeige { get; set; }

        [Description("siehe Tabelle 7")]
        [VdiDisplayName(12, "Index der Einbaulage")]
        [Category("Satzdaten")]
        public int? IndexDerEinbaulage { get; set; }

        /// <summary>
        /// This is free text, as the Description examples show, so a value such as (4…20) mA is not
        /// parsed into numbers.
        /// </summary>
        [Description("z.B. Rechteckfrequenz 0/5 VDC, Stromausgang (4…20) mA")]
        [VdiDisplayName(13, "Messwertausgang")]
        [Category("Satzdaten")]
        public string Messwertausgang { get; set; }
            
        [VdiDisplayName(14, "Beschreibung der Messanzeige")]
        [Category("Satzdaten")]
        public string BeschreibungDerMessanzeige { get; set; }

        [Description("z.B. °C, l/s, m³/h, kW, hPa, MPa")]
        [VdiDisplayName(15, "Messeinheit der Messanzeige")]
        [Category("Satzdaten")]
        public string MesseinheitDerMessanzeige { get; set; }

        /// <summary>
        /// The letter G matches the G in the record title, and the setting is kept both as text and
        /// as a number with a step size.
        /// </summary>
        [Description("z.B. offen, Werkseinstellung")]
        [VdiDisplayName(16, "Einstellung G (alphanumerisch)")]
        [Category("Satzdaten")]
        public string EinstellungGAlphanumerisch { get; set; }

        [VdiDisplayName(17, "Einstellung G (numerisch)")]
        [Category("Satzdaten")]
        public double? EinstellungGNumerisch { get; set; }

        [VdiDisplayName(18, "Schrittweite der Einstellung G")]
        [Category("Satzdaten")]
        public double? SchrittweiteDerEinstellungG { get; set; }

        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            get
            {
                return Parent<ArmaturenGrunddaten>();
            }
        }
    }
}
