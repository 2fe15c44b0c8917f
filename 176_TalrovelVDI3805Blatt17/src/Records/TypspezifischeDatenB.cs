/*
 * Declares the record class for code 710.02. It is a flat set of nullable numbers and strings, so
 * a missing value can be told apart from zero. Each property maps to one numbered field and gives
 * it a label, a unit and a value note for property-grid display. The constructor passes the
 * library, the raw line and the record information straight to Vdi3805RecordIndexed. ParentRecord
 * narrows the inherited parent to VentilGrunddaten. The field numbers run from 3 to 48 without
 * gaps.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// The attribute ties the class to sheet 17, record code 710.02 and its display label;
    /// ParentRecord below expects the parent to be a VentilGrunddaten.
    /// </summary>
    [VdiRecord(17, "710.02", "Daten B / Durchflüsse (710.02)", "700", false, false)]
    public class TypspezifischeDatenB : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Adds nothing to the base constructor, so every property keeps its default null until
        /// something assigns it.
        /// </summary>
        public TypspezifischeDatenB(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Browsable(false) keeps the parent link out of property grids, so only the Satzdaten
        /// fields are listed there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new VentilGrunddaten ParentRecord
        {
            get
            {
                // The new modifier hides the base property rather than overriding it, so code
                // holding a base-typed reference still gets the untyped parent. The as cast yields
                // null, not an exception, when the parent is missing or of another type.
                return base.ParentRecord as VentilGrunddaten;
            }
        }

        /// <summary>
        /// A unit of 1,0 · 10^5 Pa means the value is in bar: 3.5 stands for 350 000 Pa. The range
        /// notes in the Description attributes are display text only; these auto-properties accept
        /// any value, negatives included.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(3, "Fließdruck", @"1,0 · 10<sup>5</sup> Pa")]
        public double? Fließdruck { get; set; }

        /// <summary>
        /// The Description marks fields 4 to 11 as no longer to be used, yet they remain declared,
        /// so values in those positions can still be held. They form three groups of flow pressure,
        /// step count and flow: general (3 to 5), cold mixed water (6 to 8) and warm mixed water (9
        /// to 11).
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(4, "Zahl der Schritte der Einstellung")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? ZahlDerSchritteDerEinstellung1 { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(5, "Entnahmearmaturendurchfluss", @"kg/h")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? Entnahmearmaturendurchfluss { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(6, "Fließdruck Mischwasser kalt", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? FließdruckMischwasserKalt { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(7, "Zahl der Schritte der Einstellung")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? ZahlDerSchritteDerEinstellung2 { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(8, "Entnahmearmaturendurchfluss Mischwasser kalt", @"kg/h")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? EntnahmearmaturendurchflussMischwasserKalt { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(9, "Fließdruck Mischwasser warm", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? FließdruckMischwasserWarm { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(10, "Zahl der Schritte der Einstellung")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? ZahlDerSchritteDerEinstellung3 { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(11, "Entnahmearmaturendurchfluss Mischwasser warm", @"kg/h")]
        [System.ComponentModel.Description(@"Anmerkung:  Nicht mehr verwenden.")]
        public double? EntnahmearmaturendurchflussMischwasserWarm { get; set; }

        /// <summary>
        /// The fields from 12 onward carry no note against use. This pressure shares the 10^5 Pa
        /// unit, so 1.0 equals 100 000 Pa, and nothing enforces the stated range of 0.0001 to 99.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(12, "Mindestfließdruck (p<sub>min.Fl</sub>)", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"0.0001 bis 99")]
        public double? Mindestfließdruck { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(13, "Fließdruck ISO (p<sub>Fl,k</sub>)", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"0.0001 bis 99 nach DIN EN ISO 3822-2")]
        public double? FließdruckIso { get; set; }

        /// <summary>
        /// Flows from here on are volumes in litres per minute, not kg/h like the withdrawn fields
        /// 5, 8 and 11. A value of 12 means 12 ℓ/min, about 0.72 m³/h.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(14, "Mindestdurchfluss (V<sub>min</sub>) Entnahmearmaturendurchfluss", "ℓ/min")]
        [System.ComponentModel.Description(@"0.01 bis 9999")]
        public double? Mindestdurchfluss { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(15, "Berechnungsdurchfluss (V<sub>R</sub>)", "ℓ/min")]
        [System.ComponentModel.Description(@"0.01 bis 9999")]
        public double? BerechnungsdurchflussVr { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(16, "oberer Durchfluss (V<sub>o</sub>)", "ℓ/min")]
        [System.ComponentModel.Description(@"0.01 bis 9999")]
        public double? ObererDurchfluss { get; set; }

        /// <summary>
        /// Coded as 1 = yes and 2 = no, unlike the 0/1 yes-no flags from field 22 on, so a 0 here
        /// falls outside the listed codes.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(17, "Komfortknopf/Sicherheitssperre gegen Verbrühen (Temperaturanschlag)")]
        [System.ComponentModel.Description(@"1 = ja, 2 = nein")]
        public int? KomfortknopfSicherheitssperreGegenVerbrühen { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(18, "Maximale Auslauftemperatur (zu lfd. Nr. 14)", @"°C")]
        [System.ComponentModel.Description(@"–60 bis 999")]
        public double? MaximaleAuslauftemperatur { get; set; }

        /// <summary>
        /// Coded fields are stored as raw int? values. Nothing here maps them to enums or rejects
        /// codes outside the listed set, so consumers must read them against the Description text.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(19, "Varianten der Entnahmearmatur")]
        [System.ComponentModel.Description(@"1 = Standarmatur, 2 = Wandarmatur, 3 = Deckenarmatur, 4 = bodenstehende Armatur")]
        public int? VariantenDerEntnahmearmatur { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(20, "Ausprägung der Entnahmearmatur")]
        [System.ComponentModel.Description(@"0 = montiert an Sanitäreinrichtung, 1 = Aufputz, 2 = Unterputz")]
        public int? AusprägungDerEntnahmearmatur { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(21, "Varianten der Temperaturmischung")]
        [System.ComponentModel.Description(@"0 = ohne, 1 = mit Thermostat, 2 = mit Kartusche, 3 = Zweigriff Armatur, 4 = Mischwelle, 5 = Ein-Armhebel")]
        public int? VariantenDerTemperaturmischung { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(22, "Entnahmearmatur drucklos")]
        [System.ComponentModel.Description(@"0 = nein, 1 = ja")]
        public int? EntnahmearmaturDrucklos { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(23, "einstellbare Fließzeit")]
        [System.ComponentModel.Description(@"0 = nein, 1 = ja")]
        public int? EinstellbareFließzeit { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(24, "Funktionsprinzip der Entnahmearmatur")]
        [System.ComponentModel.Description(@"1 = elektronisch selbstschließend, 2 = manuell schließend, 3 = hydraulisch selbstschließend")]
        public int? FunktionsprinzipDerEntnahmearmatur { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(25, "Voreinstellung Fließzeit", @"s")]
        [System.ComponentModel.Description(@"z.B. 10, 20")]
        public double? VoreinstellungFließzeit { get; set; }

        /// <summary>
        /// The Description says an empty value means the same flow as BerechnungsdurchflussVr
        /// (field 15), but the property does not apply that fallback itself. A null here stays
        /// null, so a reader needs BerechnungsdurchflussVrPwh ?? BerechnungsdurchflussVr to get the
        /// effective value.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(26, "Berechnungsdurchfluss (V<sub>R</sub>) PWH", "l/min")]
        [System.ComponentModel.Description(@"0.01	bis 9999
Wenn nicht angegeben ist VR PWH = VR PWC (Index 15)")]
        public double? BerechnungsdurchflussVrPwh { get; set; }

        /// <summary>
        /// Unlike the pressures above, this one uses 10^2 Pa: the example 200 means 20 000 Pa, or
        /// 0.2 bar.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(27, "Maximaler Differenzdruck PWC zu PWH", @"1,0 · 10<sup>2</sup>  Pa")]
        [System.ComponentModel.Description(@"z.B. 200
Bei Überschreiten kann die Regelgüte der Armatur nicht eingehalten werden")]
        public double? MaximalerDifferenzdruckPwcZuPwh { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(28, "Durchflussbegrenzung", "l/min")]
        [System.ComponentModel.Description(@"0,01 bis 9999")]
        public double? Durchflussbegrenzung { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(29, "Variante Entnahmearmatur")]
        [System.ComponentModel.Description(@"1 = Einloch Armaturen, 2 = Zweiloch Armatur, 3 = Dreiloch Armatur")]
        public int? VarianteEntnahmearmatur { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(30, "Temperatursperre (gegen Verbrühen)")]
        [System.ComponentModel.Description(@"0 = nein, 1 = ja")]
        public int? Temperatursperre { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(31, "Auslaufart")]
        [System.ComponentModel.Description(@"1= starr (fest), 2 = schwenkbar, 3 = schwenkbar, arretierbar, 4 = ausziehbar")]
        public int? Auslaufart { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(32, "Entnahmearmaturen (elektronisch selbstschließend)")]
        [System.ComponentModel.Description(@"1 = Infrarot-Armaturen, 2 = Piezo-Armaturen, 3 = kapazitiv, 4 = Laser, 5 = Hybrid")]
        public int? EntnahmearmaturenElektronischSelbstschließend { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(33, "Entnahmearmaturen (manuell)")]
        [System.ComponentModel.Description(@"1 = Einhebel, 2 = Druckkopf, 3 = Zweigriff, 4 = Hybrid")]
        public int? EntnahmearmaturenManuell { get; set; }

        /// <summary>
        /// Fields 35 to 38 describe a battery, which is included in codes 2, 3 and 5 here; nothing
        /// in the class ties those fields to this code.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(34, "Energieversorgung")]
        [System.ComponentModel.Description(@"0 = kein, 1 = Netzbetrieb, 2 =  Akkubetrieb/Batteriebetrieb, 3 = Akku- und Solarbetrieb, 4 = elektromechanischer Energiewandler (Dynamo), 5 = opt. Batterie (Akku) / Netz- / Busbetrieb")]
        public int? Energieversorgung { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(35, "Akku/Batterie wechselbar")]
        [System.ComponentModel.Description(@"0 = nein, 1 = ja")]
        public int? AkkuBatterieWechselbar { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(36, "Akkuladebetrieb")]
        [System.ComponentModel.Description(@"0 = nein, 1 = ja")]
        public int? Akkuladebetrieb { get; set; }

        /// <summary>
        /// Battery type and size hold numbers that refer to the tables named in the Description;
        /// the class keeps the number as it is.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(37, "Batterietyp")]
        [System.ComponentModel.Description(@"Siehe Tabelle Batterietyp")]
        public int? Batterietyp { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(38, "Batteriegröße")]
        [System.ComponentModel.Description(@"Siehe Tabelle Batteriegröße")]
        public int? Batteriegröße { get; set; }

        /// <summary>
        /// Kept as a string because a value can be a range such as 100-240, which no number type
        /// can hold. Fields 41 and 42 carry the numeric lower and upper limits separately.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(39, "Nenn-/Betriebsspannung")]
        [System.ComponentModel.Description(@"z. B. 6, 24, 110, 230,100-240")]
        public string Nenn { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(40, "Art der Nenn-/Betriebsspannung")]
        [System.ComponentModel.Description(@"1 = Wechselspannung (AC), 2 = Gleichspannung (DC), 3 = Mischspannung (AC/DC)")]
        public int? ArtDerNenn { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(41, "minimale Betriebsspannung")]
        [System.ComponentModel.Description(@"untere Funktionsgrenze")]
        public double? MinimaleBetriebsspannung { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(42, "maximale Betriebsspannung")]
        [System.ComponentModel.Description(@"obere Funktionsgrenze")]
        public double? MaximaleBetriebsspannung { get; set; }

        /// <summary>
        /// Code 3 means a device rated for both 50 and 60, not a single frequency; code 4 covers
        /// any other value, which no field here records.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(43, "Nennfrequenz bezogen auf Feld Nenn-/Betriebsspannung")]
        [System.ComponentModel.Description(@"1 = 50, 2 = 60, 3 = 50/60, 4 = sonstige")]
        public int? NennfrequenzBezogenAufFeldNenn { get; set; }

        /// <summary>
        /// A string, because a protection class combines letters and digits, as in IP 54.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(44, "Schutzart elektrisch")]
        [System.ComponentModel.Description(@"z. B. IP 54 (DIN EN 60529)")]
        public string SchutzartElektrisch { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(45, "Ausführung Netzgerät")]
        public string AusführungNetzgerät { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(46, "Ausladung der Armatur", @"mm")]
        public double? AusladungDerArmatur { get; set; }

        /// <summary>
        /// Code 0 means no thermal disinfection; codes 1 to 4 distinguish manual from electric and
        /// built-in from retrofittable.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(47, "therm. Desinfektion")]
        [System.ComponentModel.Description(@"0 = kein, 1 = manuelle integriert, 2 = elektro integriert, 3 = elektro nachrüstbar, 4 = manuell nachrüstbar")]
        public int? Therm { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(48, "Stagnations- / Hygienespülung")]
        [System.ComponentModel.Description(@"0 = ohne, 1 = mit")]
        public int? Stagnations { get; set; }
    }
}
