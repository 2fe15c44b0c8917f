/*
 * Models one VDI 3805 sheet 17 record of type 700 as a typed object, extending
 * Blatt01.Bauteildaten with nullable properties for fields 4 to 42. The VdiDisplayName,
 * Description and Category attributes carry each field's position, label, unit and allowed range,
 * so that code reading them by reflection can map columns and fill a property grid. Armaturentyp
 * and ArmaturentypEnum share one stored value. Armaturentyp holds the raw nullable integer and is
 * hidden from the grid by Browsable(false). ArmaturentypEnum is the visible view: it reads null as
 * 0 cast to ArmaturenType and writes the enum back as its integer, so a null type cannot be told
 * apart from 0 through the enum. Index160Kv and Index160Kvs have private setters, so only code
 * inside this class can assign those links, while InitializeProperties, ArmaturentypText and Image
 * add no data of their own.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// VDI 3805 Blatt 17 - Satzart 700 - Produktelementdaten.
    /// </summary>
    [VdiRecordAttribute(17, "700", "Produktelementdaten (700)", "110", true, false)]
    public class VentilGrunddaten : Blatt01.Bauteildaten
    {
        /// <summary>
        /// Initialisiert die Eigenschaften des Datensatzes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {

        }

        /// <summary>
        /// 4 Armaturentyp
        /// </summary>
        [Attributes.VdiDisplayName(4, "Armaturentyp")]
        [Attributes.VdiRequiredValue]
        [Browsable(false)]
        public Int32? Armaturentyp { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 4 Armaturentyp
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [DisplayName("04 - Armaturentyp")]
        [Attributes.VdiRequiredValue]
        public ArmaturenType ArmaturentypEnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return (ArmaturenType)(Armaturentyp ?? 0); } [MethodImpl(MethodImplOptions.NoInlining)] set { Armaturentyp = (Int32)value; } }

        /// <summary>
        /// Texterklärung des Armaturentyps
        /// </summary>
        [Browsable(false)]
        public String ArmaturentypText { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }


        /// <summary>
        /// 5 Nennweite
        /// </summary>
        [Attributes.VdiDisplayName(5, "Nennweite DN")]
        [System.ComponentModel.Category("Satzdaten")]
        [Attributes.VdiRequiredValue]
        public Int32? Nennweite { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 6 kVs-Wert
        /// </summary>
        [Attributes.VdiDisplayName(6, "kVs-Wert", "m³/h")]
        [Description("> 0.0")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? KVs { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 7 zulässige Betriebstemperatur TB [°C] nach DIN2401-1
        /// </summary>
        [Description("nach DIN 2401-1")]
        [Attributes.VdiDisplayName(7, "zulässige Betriebstemperatur TB", "°C")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? BetriebsTemperatur { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 8 zulässiger Betriebsdruck PB [bar] nach DIN2401-1
        /// </summary>
        [Description("nach DIN 2401-1")]
        [Attributes.VdiDisplayName(8, "zulässiger Betriebsdruck PB", "bar")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? BetriebsDruck { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 9	Tmin,Regelung [°C]; min Medientemperatur für geregelten Betrieb.
        /// </summary>
        [Description("min. geregelte Temperatur")]
        [Attributes.VdiDisplayName(9, "Tmin, Regelung", "°C")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? Tmin { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 10	Tmax,Regelung [°C]; max Medientemperatur für geregelten Betrieb.
        /// </summary>
        [Description("max. geregelte Temperatur")]
        [Attributes.VdiDisplayName(10, "Tmax, Regelung", "°C")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? Tmax { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 11 max. zul. Differenzdruck über dem Ventil [hPa]; bei kVs-Werten ist dies zugleich die Schließdifferenz (VDMA 24 199)
        /// </summary>
        [Attributes.VdiDisplayName(11, "max. zul. Differenzdruck über dem Ventil", "hPa")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? MaxDifferenzdruck { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 12
        /// </summary>
        [Attributes.VdiDisplayName(12, "Index Antrieb auf Satzart 160 für kV-Wert")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kv { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        /// <summary>
        /// 13
        /// </summary>
        [Attributes.VdiDisplayName(13, "Index Antrieb auf Satzart 160 für kVs-Wert")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kvs { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        /// <summary>
        /// 14 Satzindex für Gehäuseform im Satz 200
        /// </summary>
        [Attributes.VdiDisplayName(14, "Index Gehäuseform aus Satzart 200")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        public Double? Gehäuseform200 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 15 Flag, ob das Element voreinstellbar ist
        /// </summary>
        [Attributes.VdiDisplayName(15, "Voreinstellbar/Einsatz")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        public Int32? Voreinstellbar { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 16	Einheit der Einstellung A im Satz 710
        /// </summary>
        [Attributes.VdiDisplayName(16, "Einheit der Einstellung A")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitEinstellungA { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 17	Einheit der Einstellung B im Satz 710
        /// </summary>
        [Attributes.VdiDisplayName(17, "Einheit der Einstellung B")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitEinstellungB { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 18	Einheit der Einstellung C im Satz 710
        /// </summary>
        [Attributes.VdiDisplayName(18, "Einheit der Einstellung C")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitEinstellungC { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 19	Einheit der Einstellung D im Satz 710
        /// </summary>
        [Attributes.VdiDisplayName(19, "Einheit der Einstellung D")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitEinstellungD { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 20	Einheit der Einstellung E im Satz 710
        /// </summary>
        [Attributes.VdiDisplayName(20, "Einheit der Einstellung E")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitEinstellungE { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 21 Einheit der Einstellung F im Satz 710
        /// </summary>
        [Attributes.VdiDisplayName(21, "Einheit der Einstellung F")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitEinstellungF { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 22 Durchfluss [kg/h]
        /// </summary>
        [Attributes.VdiDisplayName(22, "Durchfluss", "kg/h")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? Durchfluss { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 23 Schallschutzklasse [1/2]; nach DIN 4109
        /// </summary>
        [Attributes.VdiDisplayName(23, "Schallschutzklasse")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109")]
        public Int32? Schallschutzklasse { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 24	dpmax	[hPa]	Geräuschgrenze; Wert des maximalen Differenzdruckes [hPa]
        /// </summary>
        [Description("Geräuschgrenze")]
        [Attributes.VdiDisplayName(24, "dpmax", "hPa")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? DpMax { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 25 Einheit G der Einstellung im Satz 710.08
        /// </summary>
        [Attributes.VdiDisplayName(25, "Einheit G der Einstellung in Satzart 710.08")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitG { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 26 Einheit H der Einstellung im Satz 710.09
        /// </summary>
        [Attributes.VdiDisplayName(26, "Einheit H der Einstellung in Satzart 710.09")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitH { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 27 Einheit I der Einstellung im Satz 710.10
        /// </summary>
        [Attributes.VdiDisplayName(27, "Einheit I der Einstellung in Satzart 710.10")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitI { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 28 Einheit J der Einstellung im Satz 710.11
        /// </summary>
        [Attributes.VdiDisplayName(28, "Einheit J der Einstellung in Satzart 710.11")]
        [System.ComponentModel.Category("Satzdaten")]
        public String EinheitJ { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 29 Masse (netto) [kg]
        /// </summary>
        [Attributes.VdiDisplayName(29, "Masse (netto)", "kg")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("> 0")]
        public Double? Masse { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 30 Produktbeschreibung
        /// </summary>
        [Attributes.VdiDisplayName(30, "Produktbeschreibung")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("beschränkt auf 81 Zeichen")]
        public String Produktbeschreibung { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 31 Nennweitensystem
        /// </summary>
        [Attributes.VdiDisplayName(31, "Nennweitensystem")]
        [Description("'DN' bzw. 'NPS'")]
        [System.ComponentModel.Category("Satzdaten")]
        public String Nennweitensystem { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 32 Nennmaß
        /// </summary>
        [Attributes.VdiDisplayName(32, "Nennmaß")]
        [Description("'6' bis '999999', z.B. '15'")]
        [System.ComponentModel.Category("Satzdaten")]
        public String Nennmaß { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 33 	Nenndrucksystem
        /// </summary>
        [Attributes.VdiDisplayName(33, "Nenndrucksystem")]
        [Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
        [System.ComponentModel.Category("Satzdaten")]
        public String Nenndrucksystem { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


        /// <summary>
        /// 34 Nenndruck
        /// </summary>
        [Attributes.VdiDisplayName(34, "Nenndruck")]
        [Description("'0' bis '160', z.B. '16'")]
        [System.ComponentModel.Category("Satzdaten")]
        public String Nenndruck { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 35 min. Betriebstemperatur TB [°C]; nach DIN EN 1333 (früher DIN 2401 - 1)
        /// </summary>
        [Attributes.VdiDisplayName(35, "minimale Betriebstemperatur TB")]
        [Description("–60 bis 999 nach DIN EN 1333 (früher DIN 2401 - 1)")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? MinBetriebstemperatur { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 36 Schließdruck Δps [hPa]; max zulässiger Differenzdruck zum Schließen eines Ventils nach VDMA 24199
        /// </summary>
        [Attributes.VdiDisplayName(36, "Schließdruck Δps")]
        [Description("0 bis 999 999 nach VDMA 24199")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? Schließdruck { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 37 zulässiger Druck ps [bar]; zulässiger Druck, Ventil ohne Beschädigung mit geschlossenem Ventilkörper druckbelastbar
        /// </summary>
        [Attributes.VdiDisplayName(37, "zulässiger Druck ps")]
        [Description("≥ 0.0; z.B. 6.0, 63.0")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? ZulässigerDruck { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 38 Volumendurchfluss; leer oder 1 bis 999 999; maximaler Volumendurchflusswert
        /// </summary>
        [Attributes.VdiDisplayName(38, "Volumendurchfluss")]
        [Description("leer oder 1 bis 999 999 maximaler Volumendurchflusswert")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? Volumendurchfluss { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 39 Apparat [0/1]
        /// </summary>
        [Attributes.VdiDisplayName(39, "Apparat")]
        [Description("1 = ja, 0 = nein, nach Definition der DIN 1988 - 200 z.B.Wasserbehandlungsanlage")]
        [System.ComponentModel.Category("Satzdaten")]
        public Int32? Apparat { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 40 Zeta-Wert
        /// </summary>
        [Attributes.VdiDisplayName(40, "Zeta-Wert (ζ)")]
        [System.ComponentModel.Category("Satzdaten")]
        public Double? ZetaWert { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// datenbankspezifische Felder
        /// 41 - Armaturentyp über Funktion berechnen
        /// </summary>
        [Attributes.VdiDisplayName(41, "Armaturentyp über Funktion berechnen")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("0= nein, 1= ja")]
        public Int32? ArmaturentypÜberFunktionBerechnen { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// datenbankspezifische Felder
        /// 42 - Inliner-Armatur
        /// </summary>
        [Attributes.VdiDisplayName(42, "Inliner-Armatur")]
        [System.ComponentModel.Category("Satzdaten")]
        [Description("0= nein, 1= ja")]
        public Int32? InlinerArmatur { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Liefert die Textdarstellung des Datensatzes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            // Uses field 30 as the record's label when it has been set, and falls back to the base
            // class text otherwise. Only null triggers the fallback: a description of "Ventil DN
            // 15" returns that text, an unset description returns base.ToString(), and an empty
            // string is returned as it is, with no fallback.
            return Produktbeschreibung ?? base.ToString();
        }

        /// <summary>
        /// Bild des Datensatzes.
        /// </summary>
        public override ImageSource Image { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
    }
}
