/*
 * Holds the basic data record of a heat pump: product name and series, plus nullable ratings for
 * heating, cooling, electrical connection, refrigerant, noise and protection class. Every property
 * is in the Satzdaten category and most carry a German description. System.ComponentModel
 * consumers such as a property grid show these as grouping and help text. The constructor hands
 * the library, raw text and record information straight to Bauteildaten, so any filling of the
 * properties happens outside this class. ToString presents the record by its product name.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    /// <summary>
    /// Derives from Bauteildaten and adds only auto-properties and a ToString override. It keeps no
    /// fields of its own and runs no validation, so value ranges given in descriptions are not
    /// checked here.
    /// </summary>
    public class Grunddaten : Bauteildaten
    {
        /// <summary>
        /// Passes all three arguments unchanged to the base constructor. The body is empty, so
        /// every property starts as null until it is assigned.
        /// </summary>
        public Grunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Category("Satzdaten")]
        public string Produktname { get; set; }

        /// <summary>
        /// Holds one value whose test point depends on the pump type, for example A2/W35 for
        /// air–water or B0/W35 for brine–water. None of the properties declared here records which
        /// test point applies.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Heizleistung für: Luft–Wasser bei	A2/W35; Sole–Wasser bei	B0/W35; Wasser–Wasser bei " +
                     "	W10/W35; direkt bei 	E4/W35; Warmwasser-WP bei	A15/W55; Abluft-WP bei	A20/W35")]
        public double? Heizleistung { get; set; }

        [Category("Satzdaten")]
        [Description("Leistungszahlen für: Luft–Wasser bei	A2/W35; Sole–Wasser bei	B0/W35; Wasser–Wasser bei " +
                     "	W10/W35; direkt bei 	E4/W35; Warmwasser-WP bei	A15/W55; Abluft-WP bei	A20/W35")]
        public double? Leistungszahl { get; set; }

        [Category("Satzdaten")]
        [Description("Aufnahmeleistung für: Luft–Wasser bei	A2/W35; Sole–Wasser bei	B0/W35; Wasser–Wasser bei "+
                     "	W10/W35; direkt bei 	E4/W35; Warmwasser-WP bei	A15/W55; Abluft-WP bei	A20/W35")]
        public double? ElektrischeAufnahmeleistungWärmepumpe { get; set; }

        [Category("Satzdaten")]
        public double? LeistungDerElektrischenZusatzheizung { get; set; }

        [Category("Satzdaten")]
        [Description("1/N/PE 230V, 2/N/PE400V, 3/N/PE400V (für das Innenteil bzw. für die Innenaufstellung)")]
        public string ElektroanschlussInnenteil { get; set; }

        [Category("Satzdaten")]
        [Description("des Kompressorteils")]
        public double? Anlaufstrom { get; set; }

        /// <summary>
        /// Null stands for the empty case in the description. A present value is meant to lie in 1
        /// to 999, but nothing here enforces that range.
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public int? IndexAufSatzart200Wärmequelle { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. R407C, R290, R404A, R134A, R410A usw. nach EU-F-GAS-Verordnung 517/2014")]
        public string EingesetztesKältemittel { get; set; }

        /// <summary>
        /// Refrigerant charge in kilograms. FüllmengeDesKältemittels further down holds the charge
        /// in tonnes of CO2 equivalent, and neither value is computed from the other here.
        /// </summary>
        [Category("Satzdaten")]
        [Description("nach EU-F-GAS-Verordnung 517/2014")]
        public double? FüllmengeDesKältemittelsKg { get; set; }

        [Category("Satzdaten")]
        [Description("gemäß ErP für den Innenraum")]
        public int? Schallleistungspegel { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. IP 14 B, IP 22 (für das Innenteil bzw. für die Innenaufstellung)")]
        public string SchutzartNachDinEn60529 { get; set; }

        [Category("Satzdaten")]
        [Description("ohne Zusatzwärme (z. B. Heizstab)")]
        public double? MaximaleVorlauftemperaturOhneZusatzWärme { get; set; }

        [Category("Satzdaten")]
        public double? Heizwassertemperaturspreizung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja („ja“ bedeutet bei Wärmepumpen nach Satzart 100 Index 1 „Heizung“ und Index 4 „Heizung und " +
                     "Kühlung“, dass diese zur Berechnung nach DIN V 18599 geeignet sind)")]
            public double? Trinkwasser { get; set; }

        /// <summary>
        /// Still readable and writable although its description says not to use it any more, so
        /// data may carry a value.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden (siehe Satzart 710.07)")]
        public double? Masse { get; set; }

        /// <summary>
        /// Coded 0 to 3, where 3 (active and passive) is the sum of 1 and 2. A value of 0 means no
        /// cooling, which differs from null meaning no value.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = keine; 1 = aktiv; 2 = passiv; 3 = aktiv und passiv")]
        public int? Kühlfunktion { get; set; }

        /// <summary>
        /// Meant to hold a value only when the referenced cooling field is not 0. That dependency
        /// lives only in the description, and no code here checks it.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Nur, wenn lfd. Nr. 20 nicht 0 Luft/Wasser WP bei A7/W35")]
        public double? Kühlleistung { get; set; }

        [Category("Satzdaten")]
        public int? Verdichteranzahl { get; set; }

        /// <summary>
        /// A value of 0 marks a modulating unit rather than zero stages, so callers must not treat
        /// 0 as missing data.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = modulierend")]
        public int? Leistungsstufen { get; set; }

        [Category("Satzdaten")]
        [Description("gemäß ErP im Freien")]
        public int? SchallleistungspegelImFreien { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. IP 66 (für das Außenteil bzw. für die Außenaufstellung)")]
        public string SchutzartNachDinEn60529Außen { get; set; }

        /// <summary>
        /// Codes 1 to 4 each name one test standard, so the number tells which standard this
        /// record's ratings follow.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = DIN EN 255; 2 = DIN EN 14511; 3 = DIN EN 14825; 4 = DIN EN 16147;")]
        public int? DatenNachDinEn255DinEn16147OderDinEn14511DinEn14825 { get; set; }

        [Category("Satzdaten")]
        [Description("1/N/PE 230V, 2/N/PE400V, 3/N/PE400V (für das Außenteil bzw. Außenaufstellung)")]
        public string ElektroanschlussAußenteil { get; set; }

        [Category("Satzdaten")]
        [Description("inklusive Zusatzwärme (z. B. Heizstab)")]
        public double? MaximaleVorlauftemperaturInklusiveZusatzWärme { get; set; }

        [Category("Satzdaten")]
        [Description("bei Kühlbetrieb")]
        public double? MinimaleVorlauftemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("zur Angabe der Leistungsgrenze")]
        public double? HeizleistungBeiMaximalerVorlauftemperaturUndMinimalerWärmequellentemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("zur Angabe der Leistungsgrenze")]
        public double? KühlleistungBeiMinimalerVorlauftemperaturUndMaximalerWärmequellentemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("zur Berechnung der Warmwasser-energieeffizienz in Verbindung mit einem Speicher Normbedingungen (Heizbetrieb hohe Temperaturen): A7/W55, B0/W55, W10/W55")]
        public double? CopNachNormprüfbedingungenEntsprechendDinEn14511ImHeizbetriebBeiHohenTemperaturen { get; set; }

        [Category("Satzdaten")]
        public string Produktserie { get; set; }

        [Category("Satzdaten")]
        [Description("nach EU-F-GAS-Verordnung 517/2014 (kg-CO2-Äquivalent) GWP = global warming potential")]
        public double? TreibhauspotentialGwp { get; set; }

        [Category("Satzdaten")]
        [Description("nach EU-F-GAS-Verordnung 517/2014 (Tonnen-CO2-Äquivalent)")]
        public double? FüllmengeDesKältemittels { get; set; }

        [Category("Satzdaten")]
        [Description("1 = hermetisch geschlossen; 2 = nicht hermetisch geschlossen nach EU-F-GAS-Verordnung 517/2014")]
        public int? BauartDesKältekreis { get; set; }

        [Category("Satzdaten")]
        [Description("A1, A2, A3, B1, B2, B3 wobei A = geringere Giftigkeit; B = größere Giftigkeit und 1 = keine Flammenausbreitung;  2 = geringere Brennbarkeit; 3 = größere Brennbarkeit nach EU-F-GAS-Verordnung 517/2014")]
        public string SicherheitsklasseNachDinEn378 { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. Enthält fluorierte Treibhausgase nach EU-F-GAS-Verordnung 517/2014")]
        public string HinweistextZumKältemittel { get; set; }

        /// <summary>
        /// Holds 0 or 1, and its description ties it to another numbered field of this record. No
        /// code here links the two.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja bezogen auf lfd. Nr. 10")]
        public int? Sanftanlasser { get; set; }

        /// <summary>
        /// Returns the product name when it is not null and otherwise the base class text. Only
        /// null triggers the fallback, so any non-null name is returned as it is.
        /// </summary>
        public override string ToString() => Produktname ?? base.ToString();

    }
}
