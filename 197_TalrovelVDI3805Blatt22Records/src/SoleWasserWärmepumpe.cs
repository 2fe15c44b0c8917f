/*
 * Holds the brine–water heat pump record: coefficients of performance at B0/W35 and B0/W45, source
 * and heating pump data, source limits, minimum heating flow, a reversal cooling flag and cooling
 * ratings at B15/W23. Each is a nullable auto-property under Satzdaten.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class SoleWasserWärmepumpe : Vdi3805RecordIndexed
    {
        public SoleWasserWärmepumpe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        /// <summary>
        /// B names the brine inlet and W the water outlet temperature, so B0W35 means brine at 0 °C
        /// and water at 35 °C.
        /// </summary>
        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiB0W35 { get; set; }

        [Category("Satzdaten")]
        [Description("Produktkennwert für DIN V 4701-10")]
        public double? ElektrischeLeistungsaufnahmeWärmequellenpumpe { get; set; }

        /// <summary>
        /// The lower and upper source limits are stored separately, with no check that Von is at
        /// most Bis.
        /// </summary>
        [Category("Satzdaten")]
        public double? EinsatzgrenzeWärmequelleVon { get; set; }

        [Category("Satzdaten")]
        public double? EinsatzgrenzeWärmequelleBis { get; set; }

        [Category("Satzdaten")]
        [Description("minimal notwendiger Volumenstrom")]
        public double? VolumenstromHeizungsseitig { get; set; }

        /// <summary>
        /// Flags use 0 for no and 1 for yes. Null means no value, which differs from 0.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? WärmequellenpumpeIntern { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? HeizkreispumpeIntern { get; set; }

        [Category("Satzdaten")]
        public double? ElektrischeLeistungsaufnahmeHeizkreispumpe { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? KühlfunktionDurchKreislaufumkehr { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf Satzart 700 lfd. Nr. 26")]
        public double? LeistungszahlBeiB0W45 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungBeiB15W23 { get; set; }

        [Category("Satzdaten")]
        public double? KühlleistungszahlBeiB15W23 { get; set; }

    }
}
