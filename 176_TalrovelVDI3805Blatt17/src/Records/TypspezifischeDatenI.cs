/*
 * Holds one indexed safety-valve data record under a VentilGrunddaten parent: storage volume,
 * maximum heat output, and one setting given as text, number and step width.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Utils;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.10", "Daten I / Sicherheitsventil (710.10)", "700", false)]
    public class TypspezifischeDatenI : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Nennvolumen Trinkwassererwärmer (TWE)", "l")]
        [Description(">0")]
        public double? NennvolumenTrinkwassererwärmer { get; set; }

        /// <summary>
        /// The Description bounds are above 0 and at most 2200 kW; the setter accepts any double,
        /// including 0 or negative values.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Maximale Heizleistung Wärmeerzeuger", "kW")]
        [Description("> 0, ≤ 2200")]
        public double? MaximaleHeizleistungWärmeerzeuger { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung I (alphanumerisch)")]
        [Description("z.B. offen, Werkseinstellung")]
        public string EinstellungIAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung I (numerisch)")]
        public double? EinstellungINumerisch { get; set; }

        /// <summary>
        /// In the Description, leer maps to null and means continuous adjustment, while the German
        /// null means the value 0 and marks the last setting; a step of 5 puts the next setting 5
        /// above.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Schrittweite der Einstellung I")]
        [Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellung null= letzte Einstellung")]
        public double? SchrittweiteDerEinstellungI { get; set; }
    }
}
