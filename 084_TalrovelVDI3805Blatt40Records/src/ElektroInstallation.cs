/*
 * Maps record 710.05 of sheet 40, the electrical installation data, onto nullable properties
 * numbered 3 to 18. Voltages, cable lengths and the RCD rating are measured values with units in
 * VdiDisplayName, while supply type, frequency, wiring and explosion-protection classes are
 * integer codes. Many descriptions say a field stays empty when it does not apply, which null
 * represents. The constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.05", "Elektro Installation(710.05)", "700")]
    public class ElektroInstallation : Vdi3805RecordIndexed
    {
        public ElektroInstallation(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Nominal or operating voltage in volts, e.g. 230; field 4 says whether it is AC, DC or
        /// mixed, and fields 5 and 6 give the lower and upper functional limits, such as 207 and
        /// 253 for a 230 V device.
        /// </summary>
        [VdiDisplayName(3, "Nenn-/ Betriebsspannung", "V")]
        [Category("Satzdaten")]
        [Description("z. B. 24, 110, 230, 400 Unbesetzt, falls nicht zutreffend")]
        public double? Nenn { get; set; }

        [VdiDisplayName(4, "Art der Nenn-/ Betriebsspannung")]
        [Category("Satzdaten")]
        [Description("1 = Wechselspannung (AC), 2 = Gleichspannung (DC), 3 = Mischspannung (AC/DC), Unbesetzt, falls nicht zutreffend")]
        public int? ArtDerNenn { get; set; }

        [VdiDisplayName(5, "min. Betriebsspannung", "V")]
        [Category("Satzdaten")]
        [Description("untere Funktionsgrenze. Unbesetzt, falls nicht zutreffend")]
        public double? Min { get; set; }

        [VdiDisplayName(6, "max. Betriebsspannung", "V")]
        [Category("Satzdaten")]
        [Description("obere Funktionsgrenze. Unbesetzt, falls nicht zutreffend")]
        public double? Max { get; set; }

        /// <summary>
        /// The code selects a frequency rather than storing it: 1 means 50 Hz, 2 means 60 Hz and 3
        /// means both, even though the unit shown is Hz.
        /// </summary>
        [VdiDisplayName(7, "Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn-/ Betriebsspannung Schaltgerät", "Hz")]
        [Category("Satzdaten")]
        [Description("1 = 50, 2 = 60, 3 = 50 / 60. Unbesetzt, falls nicht zutreffend")]
        public int? Nennfrequenz { get; set; }

        [VdiDisplayName(8, "Netzanschluss")]
        [Category("Satzdaten")]
        [Description("1 = Anschlussfertig, 2 = Steckerfertig")]
        public double? Netzanschluss { get; set; }

        [VdiDisplayName(9, "Leitungslänge Schaltgerät zum Netzanschluss", "m")]
        [Category("Satzdaten")]
        public double? LeitungslängeSchaltgerätZumNetzanschluss { get; set; }

        [VdiDisplayName(10, "Leitungslänge Komponenten zum Schaltgerät", "m")]
        [Category("Satzdaten")]
        public double? LeitungslängeKomponentenZumSchaltgerät { get; set; }

        [VdiDisplayName(11, "Schaltgerät vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? SchaltgerätVorhanden { get; set; }

        /// <summary>
        /// 1 = wired in the factory, 2 = wired on site, 3 = ready to plug in.
        /// </summary>
        [VdiDisplayName(12, "Interne Verdrahtung der elektrischen Komponenten")]
        [Category("Satzdaten")]
        [Description("1 = Werkseitig, 2 = Bauseits, 3 = Steckerfertig")]
        public int? InterneVerdrahtungDerElektrischenKomponenten { get; set; }

        /// <summary>
        /// Text, because the value carries a prefix and digits such as IP 54.
        /// </summary>
        [VdiDisplayName(13, "Schutzart Schaltgerät")]
        [Category("Satzdaten")]
        [Description("z. B. IP 54 (DIN EN 60529). Unbesetzt, falls nicht zutreffend")]
        public string SchutzartSchaltgerät { get; set; }

        [VdiDisplayName(14, "Absicherung (Leitungsschutz) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Absicherung { get; set; }

        [VdiDisplayName(15, "Fehlerstrom-Schutzeinrichtungen (RCD)", "mA")]
        [Category("Satzdaten")]
        [Description("Hinweis: RCD, von engl. Residual Current Device")]
        public double? Fehlerstrom { get; set; }

        /// <summary>
        /// Fields 16 to 18 together describe explosion protection, each as a code: for example 2,
        /// 2, 3 stands for device category 2G, group IIB and temperature class T3.
        /// </summary>
        [VdiDisplayName(16, "Gerätekategorien (Explosionsschutz)")]
        [Category("Satzdaten")]
        [Description("1 = 1G, 2 = 2G, 3 = 3G. Unbesetzt, falls nicht zutreffend")]
        public int? Gerätekategorien { get; set; }

        [VdiDisplayName(17, "Explosionsgruppen (Explosionsschutz)")]
        [Category("Satzdaten")]
        [Description("1 = IIA, 2 = IIB, 3 = IIC. Unbesetzt, falls nicht zutreffend")]
        public int? Explosionsgruppen { get; set; }

        [VdiDisplayName(18, "Temperaturklassen (Explosionsschutz)")]
        [Category("Satzdaten")]
        [Description("1 = T1, 2 = T2, 3 = T3, 4 = T4, 5 = T5, 6 = T6. Unbesetzt, falls nicht zutreffend")]
        public int? Temperaturklassen { get; set; }
    }
}
