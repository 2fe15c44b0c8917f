/*
 * Declares the three type-specific data records A, B and C (codes 710.01, 710.02 and 710.03) that
 * the VDI 3805 Blatt 17 attribute `VdiRecord` places under record "700". Each class derives from
 * `Vdi3805RecordIndexed` and is a plain holder of nullable values, so an empty field stays null
 * instead of becoming zero. Each `VdiDisplayName` attribute gives a field's position, label and
 * optional unit. In all three classes the positions start at 3 and rise by one per property, so
 * inserting or reordering a property means renumbering those that follow it. `Category`,
 * `Description` and `Browsable` from System.ComponentModel control how the values appear in
 * property grids. Each record reaches its `VentilGrunddaten` parent through the shared
 * `Extensions.CastComponent` helper.
 */
namespace Talrovel.VDI3805.Blatt17.Records
{
    using Talrovel.VDI3805;
    using Talrovel.VDI3805.Attributes;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// Daten C / Sollwerte (710.03)
    /// </summary>
    [VdiRecord(17, "710.03", "Daten C / Sollwerte (710.03)", "700", false, false)]
    public class TypspezifischeDatenC : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Computed on every read by passing this record and the target type `VentilGrunddaten` to
        /// `Extensions.CastComponent`; nothing is stored, so no setter or field must be kept in
        /// sync. `Browsable(false)` keeps the link out of property grids, so only the "Satzdaten"
        /// values are listed there, and it carries no `VdiDisplayName` position.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord => Extensions.CastComponent<TypspezifischeDatenC, VentilGrunddaten>(this);

        /// <summary>
        /// nicht linearer Bereich der Kennlinie
        /// </summary>
        [Category("Satzdaten")]
        [Description("nicht linearer Bereich der Kennlinie")]
        [VdiDisplayName(3, "Massenstrom", "kg/h")]
        public double? Massenstrom { get; set; }

        /// <summary>
        /// Nicht linearer Bereich der Kennlinie, dp (Ventil) ist
        /// </summary>
        [Category("Satzdaten")]
        [Description("Nicht linearer Bereich der Kennlinie, dp (Ventil) ist")]
        [VdiDisplayName(4, "Differenzdruck", "hPa")]
        public double? Differenzdruck { get; set; }

        /// <summary>
        /// bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung
        /// </summary>
        [Category("Satzdaten")]
        [Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung C")]
        public double? SchritteEinstellung { get; set; }

        /// <summary>
        /// 0,001 bis 999999
        /// </summary>
        [Category("Satzdaten")]
        [Description("0,001 bis 999999")]
        [VdiDisplayName(6, "Volumenstrom (V)", "m³/h")]
        public double? Volumenstrom { get; set; }

        /// <summary>
        /// z.B. offen, N
        /// </summary>
        [Category("Satzdaten")]
        [Description("z.B. offen, N")]
        [VdiDisplayName(7, "Einstellung C (alphanumerisch)")]
        public string EinstellungE { get; set; }

        /// <summary>
        /// in Abhängigkeit der Durchflussrichtung
        /// </summary>
        [Category("Satzdaten")]
        [Description("in Abhängigkeit der Durchflussrichtung")]
        [VdiDisplayName(8, "Öffnungsdrücke (po)", "hPa")]
        public double? Öffnungsdrücke { get; set; }

        /// <summary>
        /// 1 = ja; 2 = nein
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = ja; 2 = nein")]
        [VdiDisplayName(9, "mit Schließfeder")]
        public int? Schließfeder { get; set; }

        /// <summary>
        /// 1 bis 999 (siehe Tabelle 2 - VDI 3805 Blatt 17)
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 bis 999 (siehe Tabelle 2 - VDI 3805 Blatt 17)")]
        [VdiDisplayName(10, "Einbaulage")]
        public int? Einbaulage { get; set; }

        /// <summary>
        /// Position 11, the last field of record C, holds the numeric form of setting C as a
        /// nullable double, next to the free-text form at position 7 (e.g. "offen"). Unlike most
        /// fields here it has no `Description` attribute, so a property grid shows no help text for
        /// it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Einstellung C (numerisch)")]
        public double? EinstellungCNumerisch { get; set; }
    }

    /// <summary>
    /// Daten B / Durchflüsse (710.02)
    /// </summary>
    [VdiRecord(17, "710.02", "Daten B / Durchflüsse (710.02)", "700", false, false)]
    public class TypspezifischeDatenB : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Same parent link as in record C, but typed on `TypspezifischeDatenB`. It is computed
        /// through `Extensions.CastComponent`, hidden from property grids and has no field
        /// position.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord => Extensions.CastComponent<TypspezifischeDatenB, VentilGrunddaten>(this);

        /// <summary>
        /// The unit label "1,0 · 10^5 Pa" means the value counts in steps of 10^5 Pa: 0.5 stands
        /// for 50 000 Pa. The fields at positions 4 to 11 are flagged "Nicht mehr verwenden" but
        /// stay declared. This keeps the later fields at positions 12 to 18. Removing them would
        /// shift those positions unless the later attributes were renumbered too.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Fließdruck", "1,0 · 10^5 Pa")]
        public double? Fließdruck { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(4, "Zahl der Schritte der Einstellung")]
        public double? ZahlDerSchritteDerEinstellung1 { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(5, "Entnahmearmaturendurchfluss", "kg/h")]
        public double? Entnahmearmaturendurchfluss { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(6, "Fließdruck Mischwasser kalt", "1,0 · 10^5 Pa")]
        public double? FließdruckMischwasserKalt { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(7, "Zahl der Schritte der Einstellung")]
        public double? ZahlDerSchritteDerEinstellung2 { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(8, "Entnahmearmaturendurchfluss Mischwasser kalt", "kg/h")]
        public double? EntnahmearmaturendurchflussMischwasserKalt { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(9, "Fließdruck Mischwasser warm", "1,0 · 10^5 Pa")]
        public double? FließdruckMischwasserWarm { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(10, "Zahl der Schritte der Einstellung")]
        public double? ZahlDerSchritteDerEinstellung3 { get; set; }

        /// <summary>
        /// Anmerkung:  Nicht mehr verwenden.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  Nicht mehr verwenden.")]
        [VdiDisplayName(11, "Entnahmearmaturendurchfluss Mischwasser warm", "kg/h")]
        public double? EntnahmearmaturendurchflussMischwasserWarm { get; set; }

        /// <summary>
        /// 0,0001 bis 99
        /// </summary>
        [Category("Satzdaten")]
        [Description("0,0001 bis 99")]
        [VdiDisplayName(12, "Mindestfließdruck (pmin.Fl)", "1,0 · 10^5 Pa")]
        public double? Mindestfließdruck { get; set; }

        /// <summary>
        /// 0,0001 bis 99 nach DIN EN ISO 3822-2
        /// </summary>
        [Category("Satzdaten")]
        [Description("0,0001 bis 99 nach DIN EN ISO 3822-2")]
        [VdiDisplayName(13, "Fließdruck ISO (pFl,k)", "1,0 · 10^5 Pa")]
        public double? FließdruckIso { get; set; }

        /// <summary>
        /// 0,01 bis 9999
        /// </summary>
        [Category("Satzdaten")]
        [Description("0,01 bis 9999")]
        [VdiDisplayName(14, "Mindestdurchfluss (Vmin) Entnahmearmaturendurchfluss", "ℓ/min")]
        public double? Mindestdurchfluss { get; set; }

        /// <summary>
        /// 0,01 bis 9999
        /// </summary>
        [Category("Satzdaten")]
        [Description("0,01 bis 9999")]
        [VdiDisplayName(15, "Berechnungsdurchfluss (VR)", "ℓ/min")]
        public double? Berechnungsdurchfluss { get; set; }

        /// <summary>
        /// 0,01 bis 9999
        /// </summary>
        [Category("Satzdaten")]
        [Description("0,01 bis 9999")]
        [VdiDisplayName(16, "oberer Durchfluss (Vo)", "ℓ/min")]
        public double? ObererDurchfluss { get; set; }

        /// <summary>
        /// 1 = ja; 2 = nein
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = ja; 2 = nein")]
        [VdiDisplayName(17, "Komfortknopf/Sicherheitssperre gegen Verbrühen")]
        public int? KomfortknopfSicherheitssperreGegenVerbrühen { get; set; }

        /// <summary>
        /// –60 bis 999
        /// </summary>
        [Category("Satzdaten")]
        [Description("–60 bis 999")]
        [VdiDisplayName(18, "Maximale Auslauftemperatur (zu lfd. Nr. 14)", "°C")]
        public double? MaximaleAuslauftemperatur { get; set; }
    }

    /// <summary>
    /// Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)
    /// </summary>
    [VdiRecord(17, "710.01", "Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)", "700", false, false)]
    public class TypspezifischeDatenA : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Same pattern as the other two records: a computed, non-browsable link to the
        /// `VentilGrunddaten` parent, with no field position.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord => Extensions.CastComponent<TypspezifischeDatenA, VentilGrunddaten>(this);

        /// <summary>
        /// Position 3, in kelvin. The step count at position 4 follows the same convention as the
        /// other step counts: an empty field means a continuous setting, and zero means the last
        /// setting.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Regeldifferenz (Xp)", "K")]
        public double? Regeldifferenz { get; set; }

        /// <summary>
        /// bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung
        /// </summary>
        [Category("Satzdaten")]
        [Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        [VdiDisplayName(4, "Zahl der Schritte der Regeldifferenz")]
        public int? SchritteRegeldifferenz { get; set; }

        /// <summary>
        /// z. B. offen, N
        /// </summary>
        [Category("Satzdaten")]
        [Description("z. B. offen, N")]
        [VdiDisplayName(5, "Einstellung A (alphanumerisch)")]
        public string EinstellungAlphanumerisch { get; set; }

        /// <summary>
        /// The numeric counterpart to the free-text setting at position 5. Both can be held at
        /// once, and this record does nothing to keep them consistent with each other.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung A (numerisch)")]
        public double? EinstellungNumerisch { get; set; }

        /// <summary>
        /// leer oder 0 bis 10 000; bis zur nächsten Einstellung leer = kontinuierliche Einstellung; null = letzte Einstellung
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer oder 0 bis 10 000; bis zur nächsten Einstellung leer = kontinuierliche Einstellung; null = letzte Einstellung")]
        [VdiDisplayName(7, "Zahl der Schritte der Einstellung A")]
        public int? SchritteEinstellung { get; set; }

        /// <summary>
        /// Under the usual definition, kv is the flow in m³/h at a pressure drop of 1 bar (1000
        /// hPa). The pressure fields in this record use hPa, so a value in them must be divided by
        /// 1000 before it is compared with kv. Example: kv 2.0 at 250 hPa gives 2.0 · √0.25 = 1.0
        /// m³/h.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "kV-Wert bezogen auf den Einstellwert", "m³/h")]
        public double? KvWertEinstellung { get; set; }

        /// <summary>
        /// A second kv value, given in m³/h like the one above. It is the kv for the
        /// thermal-disinfection state and is held separately from the kv tied to the setting value.
        /// Either one can be null on its own.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "kV-Wert bei therm. Desinfektion.", "m³/h")]
        public double? KvWertDesinfektion { get; set; }

        /// <summary>
        /// 1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzkalsse 2, DIN 4109
        /// </summary>
        [Category("Satzdaten")]
        [Description("1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzkalsse 2, DIN 4109")]
        [VdiDisplayName(10, "Schallschutzklasse")]
        public int? Schallschutzklasse { get; set; }

        /// <summary>
        /// min. Messbereich
        /// </summary>
        [Category("Satzdaten")]
        [Description("min. Messbereich")]
        [VdiDisplayName(11, "dpmin", "hPa")]
        public double? Pmin { get; set; }

        /// <summary>
        /// max. Messbereich
        /// </summary>
        [Category("Satzdaten")]
        [Description("max. Messbereich")]
        [VdiDisplayName(12, "dpmax", "hPa")]
        public double? Pmax { get; set; }

        /// <summary>
        /// ≥ 0.0
        /// </summary>
        [Category("Satzdaten")]
        [Description("≥ 0.0")]
        [VdiDisplayName(13, "Sollwert (V)", "m³/h")]
        public double? Sollwert { get; set; }

        /// <summary>
        /// Druckabfall über das Ventil
        /// </summary>
        [Category("Satzdaten")]
        [Description("Druckabfall über das Ventil")]
        [VdiDisplayName(14, "Wirkdruck (dp Drosseldruck)", "hPa")]
        public double? Wirkdruck { get; set; }
    }
}
