/*
 * Describes record 710.08, an indexed record under an ArmaturenGrunddaten parent that carries a
 * flow meter's data: nominal flow, power and pressure values, the calibrated flow range, the
 * installation position, the metrological class, the display range and setting F. Every numeric
 * property is nullable, so an empty field stays distinct from zero.
 */
using Talrovel.VDI3805.Attributes;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.08", "Daten F/Mengenzähler (710.08)", "700")]
    public class Mengenzähler : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
    {
        /// <summary>
        /// Hidden from property grids by Browsable(false); because of the as cast it yields null
        /// when Parent is missing or of another type.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => Parent as ArmaturenGrunddaten;

        [Category("Satzdaten")]
        [Description("> 0.0 Qp= Nenndurchfluss")]
        [VdiDisplayName(3, "Nenngröße Mengenzähler Qp", "m³/h")]
        public double? NenngrößeMengenzählerQp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Maximale messbare Leistung", "kW")]
        public double? MaximaleMessbareLeistung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Differenzdruck bei Qp", "hPa")]
        public double? DifferenzdruckBeiQp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Minimaler Durchfluss (geeicht)", "m³/h")]
        [Description("0,0001 bis 10 000,0 (Qminbzw. qi)")]
        public double? MinimalerDurchfluss { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Maximaler Durchfluss", "m³/h")]
        [Description("0,0001 bis 10 000,0 (Qmaxbzw. qs)")]
        public double? MaximalerDurchfluss { get; set; }

        /// <summary>
        /// Given in ℓ/h, while the flow values above are in m³/h. Since 1 m³/h equals 1000 ℓ/h, a
        /// flow of 2,5 m³/h compares as 2500 ℓ/h.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Trenngrenze", "ℓ/h")]
        [Description("1")]
        public double? Trenngrenze { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Anlaufwert", "ℓ/h")]
        [Description("–40 bis 999")]
        public double? Anlaufwert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Index der Einbaulage")]
        [Description("siehe Tabelle 5")]
        public int? IndexDerEinbaulage { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Metrologische Klasse(n)")]
        [Description("z. B. A, B, C. Die metrologischen Klassen stehen in Beziehung zu den Werten (Qmin/Qn) und (Qt/Qn).")]
        public string MetrologischeKlasse { get; set; }

        /// <summary>
        /// The display minimum is in litres but the maximum below is in cubic metres. Since 1 m3 is
        /// 1000 ℓ, convert before comparing the two values.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Minimaler Anzeigewert", "ℓ")]
        public double? MinimalerAnzeigewert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Maximaler Anzeigewert", "m3")]
        public double? MaximalerAnzeigewert { get; set; }

        /// <summary>
        /// Setting F is stored twice, once as text and once as a number, plus the step between
        /// numeric settings.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Einstellung F (alphanumerisch)")]
        [Description("z.B. offen, Werkseinstellung")]
        public string EinstellungFAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Einstellung F (numerisch)")]
        public double? EinstellungFNumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Schrittweite der Einstellung F")]
        public double? SchrittweiteDerEinstellungF { get; set; }
    }
}
