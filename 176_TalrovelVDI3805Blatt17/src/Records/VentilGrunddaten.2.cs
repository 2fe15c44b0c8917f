/*
 * Holds the valve base data of one record as nullable properties for fields 4 to 34. Each property
 * carries attributes giving its field number, label and, where present, unit, plus ComponentModel
 * category, description and browsable settings that a property grid reads. Required fields are
 * marked with VdiRequiredValue. The stored field 4 value is the nullable int Armaturentyp, and
 * ArmaturentypEnum and ArmaturentypText are views over that one value, so writes through the int
 * or the enum change the same state. ToString and Image derive a short text and a picture from the
 * current values when they are read.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.IndexGroup;
using Talrovel.VDI3805.Records.Meldungen;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Validation;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// The attribute ties the class to sheet 17 and record type 700, which matches the "(700)" in
    /// its label; the remaining argument is passed through as given.
    /// </summary>
    [VdiRecord(17, "700", "Produktelementdaten (700)", "110")]
    public class VentilGrunddaten : Blatt01.Bauteildaten
    {
        protected override void InitializeProperties()
        {
            // ReSharper disable ExplicitCallerInfoArgument
            base.InitializeProperties();
            // ReSharper restore ExplicitCallerInfoArgument
        }

        /// <summary>
        /// 4 Armaturentyp
        /// </summary>
        [VdiDisplayName(4, "Armaturentyp")]
        [Browsable(false)]
        [VdiRequiredValue]
        public int? Armaturentyp { get; set; }

        /// <summary>
        /// 4 Armaturentyp
        /// </summary>
        [Category("Satzdaten")]
        [DisplayName("04 - Armaturentyp")]
        [VdiRequiredValue]
        public ArmaturenType ArmaturentypEnum
        {
            // A missing field 4 (null) reads as enum value 0, so this view never yields null. For
            // example, a record read without an Armaturentyp shows the ArmaturenType member with
            // value 0. An int with no named member is cast without error and appears as that bare
            // number.
            get { return (ArmaturenType) (Armaturentyp ?? 0); }
            // Assigning through the enum always stores a non-null int. After a user picks a value
            // in the grid, the required field 4 is therefore filled, and the raw Armaturentyp
            // hidden from the grid reflects the choice.
            set { Armaturentyp = (int) value; }
        }

        /// <summary>
        /// 4 Armaturentyp
        /// </summary>
        [Browsable(false)]
        public string ArmaturentypText
        {
            // The text is recomputed from the enum on every read rather than stored, so it always
            // follows Armaturentyp. A null stored value gives the description of the value-0
            // member, via the same fallback as the enum getter.
            get { return VDIHelper.GetDescription(ArmaturentypEnum); }
        }

        /// <summary>
        /// 5 Nennweite
        /// </summary>
        [VdiDisplayName(5, "Nennweite DN")]
        [VdiRequiredValue]
        [Category("Satzdaten")]
        public int? Nennweite { get; set; }

        /// <summary>
        /// 6 KVs-Wert
        /// </summary>
        [VdiDisplayName(6, "kVs-Wert", "m³/h")]
        [Category("Satzdaten")]
        public double? KVs { get; set; }

        /// <summary>
        /// 7 Nenntemperatur (zulässige Betriebstemperatur)
        /// </summary>
        [VdiDisplayName(7, "zulässige Betriebstemperatur TB", "°C")]
        [Category("Satzdaten")]
        [Description("nach DIN 2401-1")]
        public double? BetriebsTemperatur { get; set; }

        /// <summary>
        /// 8 Nenndruck (zulässiger Betriebsdruck)
        /// </summary>
        [VdiDisplayName(8, "zulässiger Betriebsdruck PB", "bar")]
        [Category("Satzdaten")]
        [Description("nach DIN 2401-1")]
        public double? BetriebsDruck { get; set; }

        /// <summary>
        /// 9 min. geregelte Temperatur
        /// </summary>
        [VdiDisplayName(9, "Tmin, Regelung", "°C")]
        [Category("Satzdaten")]
        [Description("min. geregelte Temperatur")]
        public double? Tmin { get; set; }

        /// <summary>
        /// 10 max. geregelte Temperatur
        /// </summary>
        [VdiDisplayName(10, "Tmax, Regelung", "°C")]
        [Category("Satzdaten")]
        [Description("max. geregelte Temperatur")]
        public double? Tmax { get; set; }

        /// <summary>
        /// 11 max. zulässiger Differenzdruck
        /// </summary>
        [VdiDisplayName(11, "max. zul. Differenzdruck über dem Ventil", "hPa")]
        [Category("Satzdaten")]
        public double? MaxDifferenzdruck { get; set; }

        /// <summary>
        /// 12 Index Antrieb (160) bzw kV-Wert
        /// </summary>
        [VdiDisplayName(12, "Index Antrieb auf Satzart 160 für kV-Wert")]
        [Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kv { get; private set; }

        /// <summary>
        /// 13 Index Antrieb (160) bzw kVs-Wert
        /// </summary>
        [VdiDisplayName(13, "Index Antrieb auf Satzart 160 für kVs-Wert")]
        [Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kvs { get; private set; }

        /// <summary>
        /// 14 Index Gehäuseform aus Satzart 200
        /// </summary>
        [VdiDisplayName(14, "Index Gehäuseform aus Satzart 200")]
        [Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        public double? Gehäuseform200 { get; set; }

        /// <summary>
        /// 15 Voreinstellung/Einsatz
        /// </summary>
        [VdiDisplayName(15, "Voreinstellbar/Einsatz")]
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        public int? Voreinstellbar { get; set; }

        /// <summary>
        /// 16 Einheit der Einstellung A
        /// </summary>
        [VdiDisplayName(16, "Einheit der Einstellung A")]
        [Category("Satzdaten")]
        public string EinheitEinstellungA { get; set; }

        /// <summary>
        /// 17 Einheit der Einstellung B
        /// </summary>
        [VdiDisplayName(17, "Einheit der Einstellung B")]
        [Category("Satzdaten")]
        public string EinheitEinstellungB { get; set; }

        /// <summary>
        /// 18 Einheit der Einstellung C
        /// </summary>
        [VdiDisplayName(18, "Einheit der Einstellung C")]
        [Category("Satzdaten")]
        public string EinheitEinstellungC { get; set; }

        /// <summary>
        /// 19 Einheit der Einstellung D
        /// </summary>
        [VdiDisplayName(19, "Einheit der Einstellung D")]
        [Category("Satzdaten")]
        public string EinheitEinstellungD { get; set; }

        /// <summary>
        /// 20 Einheit der Einstellung E
        /// </summary>
        [VdiDisplayName(20, "Einheit der Einstellung E")]
        [Category("Satzdaten")]
        public string EinheitEinstellungE { get; set; }

        /// <summary>
        /// 21 Einheit der Einstellung F
        /// </summary>
        [VdiDisplayName(21, "Einheit der Einstellung F")]
        [Category("Satzdaten")]
        public string EinheitEinstellungF { get; set; }

        /// <summary>
        /// 22 Durchfluss
        /// </summary>
        [VdiDisplayName(22, "Durchfluss", "kg/h")]
        [Category("Satzdaten")]
        public double? Durchfluss { get; set; }

        /// <summary>
        /// 23 Schallschutzklasse
        /// </summary>
        [VdiDisplayName(23, "Schallschutzklasse")]
        [Category("Satzdaten")]
        [Description("1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109")]
        public int? Schallschutzklasse { get; set; }

        /// <summary>
        /// 24 dpmax
        /// </summary>
        [VdiDisplayName(24, "dpmax", "hPa")]
        [Category("Satzdaten")]
        [Description("Geräuschgrenze")]
        public double? DpMax { get; set; }

        /// <summary>
        /// 25 Einheit G der Einstellung
        /// </summary>
        [VdiDisplayName(25, "Einheit G der Einstellung in Satzart 710.08")]
        [Category("Satzdaten")]
        public string EinheitG { get; set; }

        /// <summary>
        /// 26 Einheit H der Einstellung
        /// </summary>
        [VdiDisplayName(26, "Einheit H der Einstellung in Satzart 710.09")]
        [Category("Satzdaten")]
        public string EinheitH { get; set; }

        /// <summary>
        /// 27 Einheit I der Einstellung
        /// </summary>
        [VdiDisplayName(27, "Einheit I der Einstellung in Satzart 710.10")]
        [Category("Satzdaten")]
        public string EinheitI { get; set; }

        /// <summary>
        /// 28 Einheit J der Einstellung
        /// </summary>
        [VdiDisplayName(28, "Einheit J der Einstellung in Satzart 710.11")]
        [Category("Satzdaten")]
        public string EinheitJ { get; set; }

        /// <summary>
        /// 29 Masse
        /// </summary>
        [VdiDisplayName(29, "Masse (netto)", "kg")]
        [Description("> 0")]
        [Category("Satzdaten")]
        public double? Masse { get; set; }

        /// <summary>
        /// 30 Produktbeschreibung
        /// </summary>
        [VdiDisplayName(30, "Produktbeschreibung")]
        [Category("Satzdaten")]
        [Description("beschränkt auf 81 Zeichen")]
        public string Produktbeschreibung { get; set; }

        /// <summary>
        /// 31 Nennweitensystem
        /// </summary>
        [VdiDisplayName(31, "Nennweitensystem")]
        [Category("Satzdaten")]
        [Description("'DN' bzw. 'NPS'")]
        public string Nennweitensystem { get; set; }

        /// <summary>
        /// 32 Nennmaß
        /// </summary>
        [VdiDisplayName(32, "Nennmaß")]
        [Category("Satzdaten")]
        [Description("'6' bis '999999', z.B. '15'")]
        public string Nennmaß { get; set; }

        /// <summary>
        /// 33 Nenndrucksystem
        /// </summary>
        [VdiDisplayName(33, "Nenndrucksystem")]
        [Category("Satzdaten")]
        [Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
        public string Nenndrucksystem { get; set; }

        /// <summary>
        /// 34 Nenndruck
        /// </summary>
        [VdiDisplayName(34, "Nenndruck")]
        [Category("Satzdaten")]
        [Description("'0' bis '160', z.B. '16'")]
        public string Nenndruck { get; set; }

        /// <summary>
        /// The image is not cached in this class; each read goes through GetImage on this instance.
        /// </summary>
        public override ImageSource Image
        {
            // Whatever GetImage returns for this record is passed straight through, so repeated
            // reads may repeat that work.
            get { return this.GetImage(); }
        }

        /// <summary>
        /// ToString builds a one-line summary of type text, nominal width, kVs value and three
        /// temperatures, for display in lists.
        /// </summary>
        public override string ToString()
        {
            // Placeholders 3, 4 and 5 are Tmin, Tmax and BetriebsTemperatur, in that order, all in
            // °C. For example, type text "X", Nennweite 15, KVs 2.5, Tmin 20, Tmax 90 and
            // BetriebsTemperatur 120 give "X DN15 KVS:2.5 20,90,120 °C". A null nullable value
            // formats as an empty string, so a record without a width or kVs value prints as "X DN
            // KVS: ...". Numbers use the current culture's formatting, so the decimal separator
            // shown for KVs depends on the machine's culture settings.
            return string.Format("{0} DN{1} KVS:{2} {3},{4},{5} °C",
                this.ArmaturentypText,
                this.Nennweite,
                this.KVs,
                this.Tmin,
                this.Tmax,
                this.BetriebsTemperatur);
        }
    }
}
