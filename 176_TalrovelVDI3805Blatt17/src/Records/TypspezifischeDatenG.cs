/*
 * Exposes the fields of record 710.08 as typed, nullable properties whose accessors read and write
 * through the inherited GetItem/SetItem helpers, each keyed by a fixed string. The record holds
 * ranges for differential pressure, pressure measurement, flow velocity and flow rate, plus the
 * measuring unit, mounting position and the values of setting F. No property keeps a value in a
 * field of its own. All state sits in the base record under those keys, so two properties given
 * the same key would share one value. The attributes supply each field's position, label, unit and
 * hint for display in a property grid.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// The "700" argument plays the same role as "710.07" in ZubehörVektor, where it matches the
    /// record code of the type that its ParentRecord returns.
    /// </summary>
    [VdiRecord(17, "710.08", "Daten G / Messeinrichtungen (710.08)", "700", false, false)]
    public class TypspezifischeDatenG : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) keeps the parent link out of the property grid, so only the Satzdaten
        /// fields show there.
        /// </summary>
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
        /// Field positions in VdiDisplayName run from 3 to 16 without gaps across this class;
        /// positions 1 and 2 are not declared here.
        /// </summary>
        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(3, "minimaler Differenzdruck", "1,0 · 102Pa", false)]
        public double? MinimalerDifferenzdruck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The key string alone binds this property to its field; changing it would read
                // and write a different item of the record.
                return GetItemDouble("33000432-33305");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33305", value);
            }
        }

        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(4, "maximaler Differenzdruck", "1,0 · 102Pa", false)]
        public double? MaximalerDifferenzdruck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33306");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33306", value);
            }
        }

        /// <summary>
        /// The two pressure-range fields carry a different unit string from the
        /// differential-pressure fields above, so values from the two pairs cannot be compared
        /// without converting.
        /// </summary>
        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Druckmessbereich von", "1,0 · 105Pa", false)]
        public double? DruckmessbereichVon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33307");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33307", value);
            }
        }

        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Druckmessbereich bis", "1,0 · 105Pa", false)]
        public double? DruckmessbereichBis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33308");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33308", value);
            }
        }

        /// <summary>
        /// The label's reference "lfd.Nr. 3" points at position 3 of this record, which is
        /// MinimalerDifferenzdruck; likewise position 8 refers to position 4,
        /// MaximalerDifferenzdruck.
        /// </summary>
        [VdiDisplayName(7, "minimale Fließgeschwindigkeit (bezogen auf lfd.Nr. 3)", "m/s", false)]
        [Category("Satzdaten")]
        [Description("≥0.0")]
        public double? MinimaleFließgeschwindigkeit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both velocity fields use a key prefix that differs from the other fields in this
                // record, so copy keys exactly when adding or moving fields.
                return GetItemDouble("53000432-53310");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("53000432-53310", value);
            }
        }

        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(8, "maximale Fließgeschwindigkeit (bezogen auf lfd.Nr. 4)", "m/s", false)]
        public double? MaximaleFließgeschwindigkeit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("53000432-53311");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("53000432-53311", value);
            }
        }

        /// <summary>
        /// Minimum and maximum are stored as two independent items, so a caller that needs minimum
        /// ≤ maximum has to check this itself.
        /// </summary>
        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(9, "minimaler Durchfluss", "m³/h", false)]
        public double? MinimalerDurchfluss
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33313");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33313", value);
            }
        }

        [Description("≥0.0")]
        [Category("Satzdaten")]
        [VdiDisplayName(10, "maximaler Durchfluss", "m³/h", false)]
        public double? MaximalerDurchfluss
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33314");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33314", value);
            }
        }

        [VdiDisplayName(11, "Messanzeige", false)]
        [Category("Satzdaten")]
        [Description("Nicht mehr verwenden")]
        public int? Messanzeige
        {
            // This field is read and written as an int through GetItemInt/SetItemInt, not as a
            // double.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemInt("33000432-33315");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemInt("33000432-33315", value);
            }
        }

        [Description("Siehe Tabelle 6")]
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Einbaulage", false)]
        public int? Einbaulage
        {
            // Mounting position is kept as a bare integer code; this class maps no names to the
            // code values.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemInt("33000432-33316");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemInt("33000432-33316", value);
            }
        }

        [Description("z.B. °C, l/s, m³/h, kW, hPa, MPa")]
        [VdiDisplayName(13, "Messeinheit", false)]
        [Category("Satzdaten")]
        public string Messeinheit
        {
            // Free text, so a reader must interpret the unit itself; the class applies no
            // conversion based on it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemString("33000432-33329");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemString("33000432-33329", value);
            }
        }

        [Description("z.B. offen, Werkseinstellung")]
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Einstellung F (alphanumerisch)", false)]
        public string EinstellungFAlphanumerisch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // TypspezifischeDatenH uses the same key for its own text setting,
                // EinstellungHAlphanumerisch; the two live on different record types.
                return GetItemString("33000432-33388");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemString("33000432-33388", value);
            }
        }

        [VdiDisplayName(15, "Einstellung F (numerisch)", false)]
        [Category("Satzdaten")]
        public double? EinstellungFNumerisch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33391");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33391", value);
            }
        }

        /// <summary>
        /// In the description, "null" is the German word for zero, not C# null: 0 means last
        /// setting, while an empty field means continuous setting, so keep the two cases apart.
        /// </summary>
        [Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellung; null= letzte Einstellung")]
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Zahl der Schritte der Einstellung F", false)]
        public double? ZahlDerSchritteDerEinstellungF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The step count is handled as a double, so a count of 100 reads back as 100.0.
                return GetItemDouble("33000432-33392");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33392", value);
            }
        }
    }
}
