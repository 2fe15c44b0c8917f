/*
 * Holds a 710.22 layer record, one of the layers that make up a 710.21 shell, with its outer size,
 * material, wall thickness and thermal conductivity.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.22", "Schichtbezogene Formstückdaten (710.22)", "710.21")]
    public class SchichtbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        public SchichtbezogeneFormstückdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed parent view; the as-cast gives null when the base parent is not a
        /// SchalenbezogeneFormstückdaten record.
        /// </summary>
        [Browsable(false)]
        public new SchalenbezogeneFormstückdaten ParentRecord => base.ParentRecord as SchalenbezogeneFormstückdaten;

        /// <summary>
        /// As in the shell record, a round layer fills this diameter and a rectangular one fills
        /// AussenHöhe and AussenBreite instead. All of them are nullable, so an empty field stays
        /// null.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Außendurchmesser der Schicht"), Description("Bei runden Querschnitten, sonst leer")]
        public double? AußendurchmesserSchicht { get; set; }

        /// <summary>
        /// Field 4 of the layer record, its material, is kept as free text so that standard
        /// material numbers and vendor-specific names both fit.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Material der Schicht"), Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
        public string MaterialSchale { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Wanddicke der Schicht"), Description("leer, falls nicht vorhanden")]
        public double? WanddickeSchicht { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht"), Description("leer, falls nicht vorhanden")]
        public double? WärmeleitfähigkeitSchicht { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Außenhöhe der Schicht"), Description("Bleibt leer bei runden Querschnitten")]
        public double? AussenHöhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Außenbreite der Schicht"), Description("Bleibt leer bei runden Querschnitten")]
        public double? AussenBreite { get; set; }
    }
}
