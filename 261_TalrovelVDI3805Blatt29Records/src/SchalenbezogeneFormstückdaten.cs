/*
 * Holds a 710.21 shell record below an AbmessungsbezogeneFormstückdaten (710.02) fitting record,
 * giving the shell's outer size, its wall thickness and the medium volume it holds.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.21", "Schalenbezogene Formstückdaten (710.21)", "710.02")]
    public class SchalenbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        public SchalenbezogeneFormstückdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed parent view; it is null when the base parent is not a 710.02 record.
        /// </summary>
        [Browsable(false)]
        public new AbmessungsbezogeneFormstückdaten ParentRecord => base.ParentRecord as AbmessungsbezogeneFormstückdaten;

        /// <summary>
        /// Round and rectangular cross-sections fill different fields: a round shell sets this
        /// diameter and leaves AussenHöhe and AussenBreite null, and a rectangular one does the
        /// opposite, so readers must check which of them has values.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Außendurchmesser Schale"), Description("Bei runden Querschnitten, sonst leer")]
        public double? AußendurchmesserSchale { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Wanddicke Schale"), Description("leer, falls nicht vorhanden")]
        public double? WanddickeSchale { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Medieninhalt innerhalb der Schale")]
        public double? Medieninhalt { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Außenhöhe der Schale"), Description("Bleibt leer bei runden Querschnitten")]
        public double? AussenHöhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Außenbreite der Schale"), Description("Bleibt leer bei runden Querschnitten")]
        public double? AussenBreite { get; set; }
    }
}
