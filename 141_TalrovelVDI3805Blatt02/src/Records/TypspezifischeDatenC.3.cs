/*
 * Maps a Typspezifische Daten C record (710.03), a child of the 700 Armaturen-Grunddaten record,
 * onto slots 3 to 9 of the indexed value store. The slots hold a Kv value with its step size, a P
 * deviation, setting C as text and as a number with its own step size, and a maximum volume flow.
 * Each property is a direct cast over GetValue and a pass-through to SetValue, with no conversion
 * or validation in between.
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
    /// Satzart (710.03): Typspezifische Daten C (Satzart für Armaturen)
    /// </summary>
    [VdiRecord(2, "710.03", "Typspezifische Daten C (710.03)", "700")]
    public class TypspezifischeDatenC : Vdi3805RecordIndexed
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
        [VdiDisplayName(3, "Kv-Wert")]
        public double? KvWert
        {
            get { return (double?)GetValue(3); }
            set { SetValue(3, value); }
        }

        /// <summary>
        /// Index 04
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Schrittweite Kv-Wert")]
        public double? SchritteKvWert
        {
            // This step size belongs to the Kv value in slot 3; the separate step size for setting
            // C is in slot 8.
            get { return (double?)GetValue(4); }
            set { SetValue(4, value); }
        }

        /// <summary>
        /// Index 05
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "P - Abweichung")]
        public double? Pabweichung
        {
            get { return (double?)GetValue(5); }
            set { SetValue(5, value); }
        }

        /// <summary>
        /// Index 06
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung C (alphanumerisch)")]
        [Description("z.B. Offen, N")]
        public string EinstellungAlphanumerisch
        {
            // Slots 6 and 7 hold setting C twice, once as text such as Offen or N and once as a
            // number; they are independent, and either may be null.
            get { return (string)GetValue(6); }
            set { SetValue(6, value); }
        }

        /// <summary>
        /// Index 07
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Einstellung C (numerisch)")]
        public double? EinstellungNumerisch
        {
            get { return (double?)GetValue(7); }
            set { SetValue(7, value); }
        }

        /// <summary>
        /// Index 08
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Schrittweite der Einstellung C")]
        public double? SchritteEinstellung
        {
            get { return (double?)GetValue(8); }
            set { SetValue(8, value); }
        }

        /// <summary>
        /// Index 09
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Maximaler Volumenstrom")]
        public double? MaximalerVolumenstrom
        {
            get { return (double?)GetValue(9); }
            set { SetValue(9, value); }
        }
    }
}
