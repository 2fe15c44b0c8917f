/*
 * Holds the air–water heat pump record. It covers coefficients of performance at named air and
 * water temperature pairs, defrost type, cooling ratings, source temperature limits, exhaust-air
 * ratings, circuit pump data and minimum heating flow. Each is a nullable auto-property under the
 * Satzdaten category, so null means no value. The constructor only forwards to
 * Vdi3805RecordIndexed, and no member reads or combines the values.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class LuftWasserWärmepumpe : Vdi3805RecordIndexed
    {
        public LuftWasserWärmepumpe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        /// <summary>
        /// Property names encode the test point, with A for the air inlet and W for the water
        /// outlet temperature. For example, LeistungszahlBeiA2W35 means air at 2 °C and water at 35
        /// °C, while LeistungszahlBeiA, LeistungszahlBeiA15 and LeistungszahlBeiA7 name only the
        /// air side.
        /// </summary>
        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA2W35 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA10W35 { get; set; }

        /// <summary>
        /// Codes 1 to 3 pick the defrost method. Null and any other number are not rejected here.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = Kreislaufumkehr; 2 = Heißgasbypass; 3 = Sonstige")]
        public int? Abtauart { get; set; }

        /// <summary>
        /// Kept settable although its description says not to use it any more.
        /// </summary>
        [Category("Satzdaten")]
        [Description("nicht mehr verwenden")]
        public int? KühlfunktionDurchKreislaufumkehr { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA7W35 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA15 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA2W45 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA7W45 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA7 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA7W55 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiA10W55 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungszahlBeiA35W7 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungszahlBeiA35W18 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungBeiA35W7 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungBeiA35W18 { get; set; }

        /// <summary>
        /// The minimum and maximum source limits are separate values, and nothing here checks that
        /// the minimum is below the maximum.
        /// </summary>
        [Category("Satzdaten")]
        public double? MinimaleEinsatzgrenzeWärmequelle { get; set; }

        [Category("Satzdaten")]
        public double? MaximaleEinsatzgrenzeWärmequelle { get; set; }

        [Category("Satzdaten")]
        [Description("bei Abluft-Wärmepumpe")]
        public double? LeistungszahlA20W35 { get; set; }

        [Category("Satzdaten")]
        [Description("bei Abluft-Wärmepumpe")]
        public double? LeistungszahlA20W45 { get; set; }

        [Category("Satzdaten")]
        [Description("bei Abluft-Wärmepumpe")]
        public double? LeistungszahlA20W55 { get; set; }

        /// <summary>
        /// Holds 0 or 1 for whether the heating circuit pump is built in. The pump's power input in
        /// the next property is stored regardless of this flag.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? HeizkreispumpeIntern { get; set; }

        [Category("Satzdaten")]
        public double? ElektrischeLeistungsaufnahmeHeizkreispumpe { get; set; }

        [Category("Satzdaten")]
        public double? LeistungsaufnahmeLüfter { get; set; }

        [Category("Satzdaten")]
        [Description("minimal notwendiger Volumenstrom")]
        public double? VolumenstromHeizungsseitig { get; set; }

    }
}
