/*
 * Exposes the fields of an Armaturen-Grunddaten record (code 700) as typed properties over an
 * index-addressed value store inherited from Bauteildaten. Each getter reads one numbered slot
 * through GetValue and casts it to int?, double?, string or RecordLink, and each setter writes the
 * value back through SetValue. Slot 4 is reached through three properties: the raw int?, an enum
 * view that falls back to Unbekannt, and a read-only German text built from that enum.
 * Property-grid attributes group the visible fields under Satzdaten and hide the raw and helper
 * views.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Converters;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Sprachen;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Satzart (700): Armaturen-Grunddaten (Satzart für Armaturen)
    /// </summary>
    [VdiRecord(2, "700", "Armaturen-Grunddaten (700)", "110", true, false)]
    public class ArmaturenGrunddaten : Bauteildaten
    {
        /// <summary>
        /// InitializeProperties
        /// </summary>
        protected override void InitializeProperties()
        {
        }

        /// <summary>
        /// Raw numeric view of slot 4, hidden from the property grid; ArmaturentypEnum and
        /// ArmaturentypText work on the same slot, so a change made through one shows up in the
        /// others.
        /// </summary>
        [Browsable(false)]
        [VdiDisplayName(4, "Armaturentyp", false)]
        public int? Armaturentyp
        {
            get { return (int?)GetValue(4); }
            set { SetValue(4, value); }
        }

        [Category("Satzdaten")]
        [DisplayName("04 - Armaturentyp")]
        public ArmaturenType ArmaturentypEnum
        {
            // A null in slot 4 yields Unbekannt, so this property never returns null and the grid
            // always has an enum value to show; for example, a slot holding null reads as
            // ArmaturenType.Unbekannt.
            get { return (ArmaturenType?)GetValue(4) ?? ArmaturenType.Unbekannt; }
            // Unlike the other setters, this overload also receives the fallback value Unbekannt
            // and the names of both properties that expose slot 4.
            set { SetValue(ArmaturenType.Unbekannt, value, 4, "ArmaturentypEnum", "Armaturentyp"); }
        }

        [Browsable(false)]
        public string ArmaturentypText
        {
            get
            {
                // Derived on every read from ArmaturentypEnum, so a null slot produces the German
                // text for Unbekannt; nothing is cached and there is no setter.
                return ArmaturentypEnum.ToGerman();
            }
        }

        /// <summary>
        /// Index 5
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Nennweite DN")]
        public int? Nennweite
        {
            get { return (int?)GetValue(5); }
            set { SetValue(5, value); }
        }

        /// <summary>
        /// Index 6
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "kVs-Wert")]
        public double? KVs
        {
            get { return (double?)GetValue(6); }
            set { SetValue(6, value); }
        }

        /// <summary>
        /// Index 7
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "zulässige Betriebstemperatur TB")]
        [Description("nach DIN 2401-1")]
        public double? BetriebsTemperatur
        {
            get { return (double?)GetValue(7); }
            set { SetValue(7, value); }
        }

        /// <summary>
        /// Index 8
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "zulässiger Betriebsdruck PB")]
        [Description("nach DIN 2401-1")]
        public double? BetriebsDruck
        {
            get { return (double?)GetValue(8); }
            set { SetValue(8, value); }
        }

        /// <summary>
        /// Index 9
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "max. Differenzdruck über dem Ventil")]
        public double? MaxP
        {
            get { return (double?)GetValue(9); }
            set { SetValue(9, value); }
        }

        /// <summary>
        /// Index 10
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        [VdiDisplayName(10, "Index Antrieb auf Satzart 160 für kV-Wert")]
        public RecordLink Index160Kv
        {
            // This is a direct cast, so a slot holding anything other than a RecordLink or null
            // throws InvalidCastException; the private setter means outside code can read the link
            // but cannot reassign it through this property.
            get { return (RecordLink)GetValue(10); }
            private set { SetValue(10, value); }
        }

        /// <summary>
        /// Index 11
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Index Antrieb auf Satzart 160 für kVs-Wert")]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kvs
        {
            // Same pattern as Index160Kv, but for slot 11, the link for the kVs value rather than
            // the kV value; the range text in Description is for display only, and the setter
            // passes the value straight to SetValue.
            get { return (RecordLink)GetValue(11); }
            private set { SetValue(11, value); }
        }

        /// <summary>
        /// Index 12
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 bis 999 oder leer")]
        [VdiDisplayName(12, "Index Gehäuseform aus Satzart 200")]
        public double? Gehäuseform200
        {
            get { return (double?)GetValue(12); }
            set { SetValue(12, value); }
        }

        /// <summary>
        /// Index 13
        /// </summary>
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        [VdiDisplayName(13, "Voreinstellbar/Einsatz")]
        public int? Voreinstellbar
        {
            // Stored as int? rather than bool: per the Description, 1 means Ja, 0 means Nein, and
            // null leaves the field unset.
            get { return (int?)GetValue(13); }
            set { SetValue(13, value); }
        }

        /// <summary>
        /// Index 14
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Einheit der Einstellung A")]
        public string EinheitEinstellungA
        {
            // Slots 14 to 17 hold the unit texts for settings A to D; settings B, C and D appear
            // in the 710.02, 710.03 and 710.04 child records.
            get { return (string)GetValue(14); }
            set { SetValue(14, value); }
        }

        /// <summary>
        /// Index 15
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Einheit der Einstellung B")]
        public string EinheitEinstellungB
        {
            get { return (string)GetValue(15); }
            set { SetValue(15, value); }
        }

        /// <summary>
        /// Index 16
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Einheit der Einstellung C")]
        public string EinheitEinstellungC
        {
            get { return (string)GetValue(16); }
            set { SetValue(16, value); }
        }

        /// <summary>
        /// Index 17
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Einheit der Einstellung D")]
        public string EinheitEinstellungD
        {
            get { return (string)GetValue(17); }
            set { SetValue(17, value); }
        }

        /// <summary>
        /// Index 18
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Mindestdifferenzdruck für Messeinrichtung")]
        [Description("notwendiger Mindestdifferenzdruck für Messwerterfassung")]
        public double? Mindestdifferenzdruck
        {
            // Slots 18 and 19 bound the differential pressure range for measurement: the minimum
            // is here and the maximum is in Maximaldifferenzdruck.
            get { return (double?)GetValue(18); }
            set { SetValue(18, value); }
        }

        /// <summary>
        /// Index 19
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(19, "Maximaldifferenzdruck für Messwerterfassung")]
        [Description("notwendiger Maximaldifferenzdruck für Messwerterfassung")]
        public double? Maximaldifferenzdruck
        {
            get { return (double?)GetValue(19); }
            set { SetValue(19, value); }
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Uses the inherited DisplayName, so lists that show the record through ToString get
            // the caption that the base class supplies.
            return DisplayName;
        }

        /// <summary>
        /// Image
        /// </summary>
        public override ImageSource Image
        {
            get
            {
                // No image is supplied for this record type, so callers of Image get null.
                return null;
            }
        }

        /// <summary>
        /// Hidden from the grid and independent of the record's data: every instance returns the
        /// same fixed literal.
        /// </summary>
        [Browsable(false)]
        public string ProductName
        {
            get
            {
                return "FromClassRecord";
            }
        }
    }
}
