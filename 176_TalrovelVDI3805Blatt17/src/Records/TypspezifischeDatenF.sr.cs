/*
 * Holds one parsed record of Satzart 710.06 for a flow or heat meter: nominal, minimum and maximum
 * flow, pressure loss at nominal flow, installation position, display range and setting F. Every
 * value is a nullable or string auto-property, so a field can hold no value. Attributes give each
 * property its field number from 3 to 24, a label, a unit and a description text for display.
 * Nothing in this class enforces the ranges stated in those descriptions.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.06: Daten F / Mengenzähler
    /// </summary>
    [VdiRecordAttribute(17, "710.06", "Daten F / Mengenzähler (710.06)", "700")]
    public class TypspezifischeDatenF : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenF(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed view of the base parent; the as cast gives null when the parent is absent or not a
        /// VentilGrunddaten, and the property is hidden from the property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        /// <summary>
        /// Nominal flow Qn in m3/h; the 0.60 to 999.00 range in the description is not checked
        /// here. Qn is the denominator of the Qmin/Qn ratio named for MetrologischeKlasse, so Qmin
        /// 0.03 with Qn 1.5 gives 0.02.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"Nenngröße Wasserzähler Qn", @"m3/h")]
        [System.ComponentModel.Description("0.60 bis 999.00 z. B.: Qn Nenndurchfluss")]
        public double? NenngrößeWasserzählerQn
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"Differenzdruck bei Qn", @"bar")]
        [System.ComponentModel.Description("> 0.0")]
        public double? DifferenzdruckBeiQn
        {
            get;
            set;
        }

        /// <summary>
        /// Qmin and Qmax are in m3/h, while Trenngrenze and Anlaufwert below are in ℓ/h, so convert
        /// before comparing: 1 m3/h is 1000 ℓ/h, and a Qmin of 0.03 m3/h equals 30 ℓ/h.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"minimaler Durchfluss Qmin (geeicht)", @"m3/h")]
        [System.ComponentModel.Description("> 0.0 ≤ 10 000")]
        public double? MinimalerDurchflussQmin
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Maximaler Durchfluss Qmax", @"m3/h")]
        [System.ComponentModel.Description("> 0.0 ≤ 10 000")]
        public double? MaximalerDurchflussQmax
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(7, @"Trenngrenze", "ℓ/h")]
        [System.ComponentModel.Description("1")]
        public double? Trenngrenze
        {
            get;
            set;
        }

        /// <summary>
        /// The description allows values down to –40, so unlike the flow fields above this value
        /// may be negative.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(8, @"Anlaufwert", "ℓ/h")]
        [System.ComponentModel.Description("–40 bis 999")]
        public double? Anlaufwert
        {
            get;
            set;
        }

        /// <summary>
        /// Its description says it is no longer to be used, as do those of fields 10, 12, 13 and 15
        /// to 18; the property still holds field 9, so removing it would leave a gap in the
        /// numbering from 3 to 24.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(9, @"Messprinzip")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public string Messprinzip
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(10, @"Einsatzbereich")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public int? Einsatzbereich
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(11, @"Einbaulage")]
        [System.ComponentModel.Description("1 bis 7 siehe Tabelle 3")]
        public int? Einbaulage
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(12, @"Gerätetyp")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public int? Gerätetyp
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(13, @"Gehäuseart")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public int? Gehäuseart
        {
            get;
            set;
        }

        /// <summary>
        /// Free text such as A, B or C; the description relates it to Qmin/Qn and Qt/Qn, but this
        /// class does not derive it from those fields.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(14, @"metrologische Klasse(n)")]
        [System.ComponentModel.Description("z. B. A, B, C. Die Metrologische Klassen, stehen in Beziehung zu den Werten (Qmin/Qn) und (Qt/Qn).")]
        public string MetrologischeKlasse
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(15, @"Anzeigebereich von", "m3")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public double? AnzeigebereichVon
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(16, @"Anzeigebereich bis", "m3")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public double? AnzeigebereichBis
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(17, @"Baulänge", @"mm")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public double? Baulänge
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(18, @"Anschluss")]
        [System.ComponentModel.Description("Anmerkung:  Nicht mehr verwenden.")]
        public string Anschluss
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(19, @"Maximale messbare Leistung", @"kW")]
        public double? MaximaleMessbareLeistung
        {
            get;
            set;
        }

        /// <summary>
        /// The minimum display value is in ℓ while the maximum below is in m3: a minimum of 0.05 ℓ
        /// with a maximum of 99 999 m3 spans 0.05 ℓ to 99 999 000 ℓ.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(20, @"Minimaler Anzeigewert (-bereich)", @"ℓ")]
        public double? MinimalerAnzeigewert
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(21, @"Maximaler Anzeigewert (-bereich)", @"m3")]
        public double? MaximalerAnzeigewert
        {
            get;
            set;
        }

        /// <summary>
        /// Setting F is spread over three fields: this text form, such as open, the numeric value
        /// and the step count.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(22, @"Einstellung F (alphanumerisch)")]
        [System.ComponentModel.Description("z. B. offen, N")]
        public string EinstellungFAlphanumerisch
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(23, @"Einstellung F (numerisch)")]
        public double? EinstellungFNumerisch
        {
            get;
            set;
        }

        /// <summary>
        /// In the description, "leer" (empty) means a continuous setting and the German "null"
        /// means zero, the last setting; the int? keeps "no value" apart from 0.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(24, @"Zahl der Schritte der Einstellung F")]
        [System.ComponentModel.Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung")]
        public int? ZahlDerSchritteDerEinstellungF
        {
            get;
            set;
        }
    }
}
