/*
 * Models the sheet-4 product element record keyed "700", the key that the 710 records name in
 * their attribute; this record in turn names "110". It derives from Bauteildaten and adds fields 4
 * to 50. These cover connections, electrical supply, temperature and pressure limits, speeds and
 * currents, hydraulic limits, efficiency figures and installation flags. Each property takes its
 * position, label and unit from VdiDisplayName, and nullable numbers let blank fields stay empty.
 * ToString shows the product name when one is set and otherwise falls back to the base text.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt04.Records
{
    [VdiRecord(4, "700", "Produktelementdaten (700)", "110", true)]
    public class Produktelementdaten: Bauteildaten
    {
        /// <summary>
        /// Passes its arguments unchanged to Bauteildaten and does nothing else.
        /// </summary>
        public Produktelementdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Fields start at position 4 here, not 3 as in the 710 records. ToString returns this name
        /// when it is non-empty.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Produktname")]
        public string Produktname { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Anschlussart")]
        [Description("z. B. Flansch, Verschraubung, Kupplung")]
        public string Anschlussart { get; set; }

        /// <summary>
        /// Nominal sizes are kept as text, as written, rather than converted to numbers.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Anschlussnennweite druckseitig")]
        public string AnschlussnennweiteDruckseitig { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Anschlussnennweite saugseitig")]
        public string AnschlussnennweiteSaugseitig { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Nennbetriebsspannung", "V")]
        [Description("z.B. 115V, 230V, 400V")]
        public double? Nennbetriebsspannung { get; set; }

        /// <summary>
        /// Kept as text because the phase layout, e.g. 3/N/PE 400V, mixes conductor counts and
        /// voltage.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "elektrischer Anschluss")]
        [Description("1/N/PE 230V, 2/N/PE400V, 3/N/PE 400V")]
        public string ElektrischerAnschluss { get; set; }

        /// <summary>
        /// 0 means no and 1 means yes.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Stern-/Dreieck-Anlaufschaltung bei Dreiphasenanschluss oder Drehstrom")]
        [Description("0=Nein; 1=Ja")]
        public int? Stern { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Nennfrequenz", "Hz")]
        public double? Nennfrequenz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Schutzart")]
        public string Schutzart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "Wärmeklasse")]
        [Description("früher: Isolationsklasse")]
        public string Wärmeklasse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "Ex-Schutzklasse")]
        [Description("z. B. Eex d II B T4")]
        public string Ex { get; set; }

        /// <summary>
        /// Fields 15 to 18 pair medium and ambient limits. Fields 17 and 18 give the highest
        /// ambient temperature allowed at the medium maximum of field 15 and at the medium minimum
        /// of field 16.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(15, "maximale Fördermedientemperatur", "°C")]
        public double? MaximaleFördermedientemperatur { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "minimale Fördermedientemperatur", "°C")]
        public double? MinimaleFördermedientemperatur { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "maximale Umgebungstemperatur bei maximaler Fördermedientemperatur", "°C")]
        public double? MaximaleUmgebungstemperaturBeiMaximalerFördermedientemperatur { get; set; }

        [Category("Satzdaten"), VdiDisplayName(18, "maximale Umgebungstemperatur bei minimaler Fördermedientemperatur", "°C")]
        public double? MaximaleUmgebungstemperaturBeiMinimalerFördermedientemperatur { get; set; }

        /// <summary>
        /// Field 20 is read in the system named here, so the two fields must be interpreted
        /// together. Both are text because values like 'Class' are not numeric.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(19, "Nenndrucksystem")]
        [Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
        public string Nenndrucksystem { get; set; }

        [Category("Satzdaten"), VdiDisplayName(20, "Nenndruck")]
        [Description("im Nenndrucksystem")]
        public string Nenndruck { get; set; }

        /// <summary>
        /// The unit is hectopascal, so 10 bar is stored as 10000.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(21, "maximaler Betriebsdruck Pmax", "hPa")]
        public double? MaximalerBetriebsdruckPmax { get; set; }

        /// <summary>
        /// Shaft power in watts per pump or drive; field 33 holds the electrical input P1.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(22, "maximale Wellenleistung (P2) pro Pumpe/Antrieb", "W")]
        public double? MaximaleWellenleistung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(23, "Nenndrehzahl", "1/min")]
        public double? Nenndrehzahl { get; set; }

        [Category("Satzdaten"), VdiDisplayName(24, "maximale Drehzahl n", "1/min")]
        public double? MaximaleDrehzahlN { get; set; }

        /// <summary>
        /// A value of 0 marks a pump without speed control rather than a real minimum speed. Code
        /// must test for it before using the field as a lower bound.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(25, "minimale Drehzahl bei int. Drehzahlverstellung", "1/min")]
        [Description("0 = keine Drehzahlverstellung")]
        public double? MinimaleDrehzahlBeiInt { get; set; }

        [Category("Satzdaten"), VdiDisplayName(26, "maximale Stromaufnahme pro Pumpe/Antrieb", "A")]
        public double? MaximaleStromaufnahmeProPumpeAntrieb { get; set; }

        [Category("Satzdaten"), VdiDisplayName(27, "Einschaltstrom", "A")]
        public double? Einschaltstrom { get; set; }

        [Category("Satzdaten"), VdiDisplayName(28, "Motor-Pumpenwelle")]
        [Description("z. B. durchgehend, Kupplung, Ausbaukupplung, ohne, Magnetkupplung")]
        public string MotorPumpenwelle { get; set; }

        [Category("Satzdaten"), VdiDisplayName(29, "Wellenabdichtung")]
        [Description("z. B. dichtungslos, GLRD, Stopfbuchse")]
        public string Wellenabdichtung { get; set; }

        /// <summary>
        /// Read together with field 31: a unit with 3 pumps of which 2 are in operation stores 3
        /// here and 2 there.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(30, "Gesamtanzahl der Pumpen/Antriebe")]
        [Description("bei Mehrpumpenanlagen")]
        public int? GesamtanzahlDerPumpenAntriebe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(31, "Anzahl der Betriebspumpen/Antriebe")]
        [Description("bei Mehrpumpenanlagen")]
        public int? AnzahlDerBetriebspumpenAntriebe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(32, "Masse netto", "kg")]
        [Description("Für das Gesamtprodukt")]
        public double? MasseNetto { get; set; }

        [Category("Satzdaten"), VdiDisplayName(33, "elektrische Nennleistung (P1)", "W")]
        public double? ElektrischeNennleistung { get; set; }

        /// <summary>
        /// Field 34 is also where the characteristic curve ends. Fields 34 to 37 bound the
        /// operating range in m3/h and m.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(34, "maximaler Förderstrom", "m3/h")]
        [Description("An diesem Punkt endet die Kennlinie")]
        public double? MaximalerFörderstrom { get; set; }

        [Category("Satzdaten"), VdiDisplayName(35, "minimale Förderhöhe", "m")]
        public double? MinimaleFörderhöhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(36, "minimaler Förderstrom", "m3/h")]
        [Description("Mindestdurchflussmenge")]
        public double? MinimalerFörderstrom { get; set; }

        [Category("Satzdaten"), VdiDisplayName(37, "maximale Förderhöhe", "m")]
        public double? MaximaleFörderhöhe { get; set; }

        /// <summary>
        /// EEI and MEI each may be left empty, which the nullable doubles of fields 38 and 39
        /// allow.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(38, "Energieeffizienzindex (EEI)")]
        [Description("gemäß ErP-Verordnung für Umwälzpumpen (Nassläufer), z. B. EEI ≥ 0,21 oder leer")]
        public double? Energieeffizienzindex { get; set; }

        [Category("Satzdaten"), VdiDisplayName(39, "minimaler Energieeffizienzindex (MEI)")]
        [Description("gemäß ErP-Verordnung für Wasserpumpen (Trockenläufer), z. B. MEI ≥ 0,4 oder leer")]
        public double? MinimalerEnergieeffizienzindex { get; set; }

        [Category("Satzdaten"), VdiDisplayName(40, "Motor-Effizienzklasse IE")]
        [Description("gemäß ErP-Verordnung für Motoren, z. B. IE3 oder leer")]
        public int? MotorEffizienzklasse { get; set; }

        /// <summary>
        /// Fields 41 to 43 are motor efficiencies at 100, 75 and 50 percent load; the one for 50
        /// percent is the property Eta.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(41, "Eta-Motor bei 100 % Nennlast", "%")]
        [Description("gemäß ErP-Verordnung für Motoren oder leer")]
        public double? EtaMotor100 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(42, "Eta-Motor bei 75 % Nennlast", "%")]
        [Description("gemäß ErP-Verordnung für Motoren oder leer")]
        public double? EtaMotor075 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(43, "Eta-Motor bei 50 % Nennlast", "%")]
        [Description("gemäß ErP-Verordnung für Motoren oder leer")]
        public double? Eta { get; set; }

        /// <summary>
        /// Tolerances are percentages of the rated voltage: with 230 V and 10 here, the upper limit
        /// is 253 V.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(44, "obere Toleranz der Betriebsspannung (+)", "%")]
        [Description("bezogen auf die Nennspannung")]
        public double? ObereToleranzDerBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(45, "untere Toleranz der Betriebsspannung (–)", "%")]
        [Description("bezogen auf die Nennspannung")]
        public double? UntereToleranzDerBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(46, "vertikaler Einbau")]
        [Description("0 = nein, 1 = ja")]
        public int? VertikalerEinbau { get; set; }

        [Category("Satzdaten"), VdiDisplayName(47, "Außenaufstellung")]
        [Description("0 = nein, 1 = ja")]
        public int? Außenaufstellung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(48, "ATEX")]
        [Description("0 = nein, 1 = ja")]
        public int? Atex { get; set; }

        [Category("Satzdaten"), VdiDisplayName(49, "Schutzklasse")]
        [Description("1 = Schutzklasse I; 2 = Schutzklasse II; 3 = Schutzklasse III")]
        public int? Schutzklasse { get; set; }

        /// <summary>
        /// 0 means no motor protection, 1 external protection and 2 internal protection.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(50, "Motorschutz")]
        [Description("0 = nein, 1 = extern, 2 = intern")]
        public int? Motorschutz { get; set; }

        /// <summary>
        /// Gives the product name for display when it is set; a null or empty name falls back to
        /// base.ToString(). For example, a record whose Produktname is "" prints the base text.
        /// </summary>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(Produktname))
            {
                return Produktname;
            }
            else
            {
                return base.ToString();
            }
        }
    }
}
