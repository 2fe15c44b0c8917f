/*
 * Holds the water–water heat pump record. It covers coefficients of performance with a W10 source
 * at 35, 45 and 55 °C outlet and at W7/W35, heat output, source and heating pump data, source
 * limits and flow range, minimum heating flow, and cooling ratings at W15/W23. Each is a nullable
 * auto-property under Satzdaten, and the constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class WasserWasserWärmepumpe : Vdi3805RecordIndexed
    {
        public WasserWasserWärmepumpe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        /// <summary>
        /// The first W is the source water temperature and the second the outlet, so W10W35 means a
        /// source at 10 °C and an outlet at 35 °C.
        /// </summary>
        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiW10W35 { get; set; }

        [Category("Satzdaten")]
        [Description("Produktkennwert für DIN V 4701-10")]
        public double? ElektrischeLeistungsaufnahmeWärmequellenpumpe { get; set; }

        /// <summary>
        /// Separate from Heizleistung in Grunddaten, and nothing here copies or compares the two.
        /// </summary>
        [Category("Satzdaten")]
        public double? Heizleistung { get; set; }

        [Category("Satzdaten")]
        public double? EinsatzgrenzeWärmequelleVon { get; set; }

        [Category("Satzdaten")]
        public double? EinsatzgrenzeWärmequelleBis { get; set; }

        [Category("Satzdaten")]
        [Description("minimal notwendiger Volumenstrom")]
        public double? VolumenstromHeizungsseitig { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? WärmequellenpumpeIntern { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? HeizkreispumpeIntern { get; set; }

        [Category("Satzdaten")]
        public double? ElektrischeLeistungsaufnahmeHeizkreispumpe { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiW10W45 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiW10W55 { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiW7W35 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungBeiW15W23 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungszahlBeiW15W23 { get; set; }

        /// <summary>
        /// The minimum and maximum source flows are independent values, and no check keeps the
        /// minimum at or below the maximum.
        /// </summary>
        [Category("Satzdaten")]
        public double? MinimalerVolumenstromWärmequelle { get; set; }

        [Category("Satzdaten")]
        public double? MaximalerVolumenstromWärmequelle { get; set; }

    }
}
