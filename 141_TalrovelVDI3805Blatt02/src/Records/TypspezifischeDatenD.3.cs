/*
 * Maps a Typspezifische Daten D record (710.04), a child of the 700 Armaturen-Grunddaten record,
 * onto slots 3 to 7 of the indexed value store. The slots hold a setpoint, setting D as text and
 * as a number with its step size, and an effective pressure. Each property casts the value read by
 * GetValue and writes through SetValue without conversion.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Converters;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Sprachen;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Satzart (710.04): Typspezifische Daten D (Satzart für Armaturen)
    /// </summary>
    [VdiRecord(2, "710.04", "Typspezifische Daten D (710.04)", "700")]
    public class TypspezifischeDatenD : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Non-Browseable Parent Record
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // This is a direct cast of the base parent, so a parent of another type throws
            // InvalidCastException, while a null parent yields null.
            get { return (ArmaturenGrunddaten)base.ParentRecord; }
        }

        /// <summary>
        /// Index 03
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sollwert (V)")]
        public double? Sollwert
        {
            get { return (double?)GetValue(3); }
            set { SetValue(3, value); }
        }

        /// <summary>
        /// Index 04
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung D (alphanumerisch)")]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch
        {
            // The text and numeric forms of setting D are stored in separate slots, 4 and 5, and
            // neither setter touches the other.
            get { return (string)GetValue(4); }
            set { SetValue(4, value); }
        }

        /// <summary>
        /// Index 05
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung D (numerisch)")]
        public double? EinstellungNumerisch
        {
            get { return (double?)GetValue(5); }
            set { SetValue(5, value); }
        }

        /// <summary>
        /// Index 06
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Schrittweite der Einstellung D")]
        public double? SchritteEinstellung
        {
            get { return (double?)GetValue(6); }
            set { SetValue(6, value); }
        }

        /// <summary>
        /// Index 07
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Wirkdruck (dp Drosseldruck)")]
        public double? Wirkdruck
        {
            // The effective pressure in slot 7 is read as double? like the other numeric fields,
            // so a null slot comes back as null rather than zero.
            get { return (double?)GetValue(7); }
            set { SetValue(7, value); }
        }
    }
}
