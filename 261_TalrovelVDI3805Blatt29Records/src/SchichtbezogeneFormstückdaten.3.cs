/*
 * Models record 710.22 of sheet 29, which describes one layer of a fitting shell: outer diameter,
 * material text, wall thickness, thermal conductivity, and outer height and width, at
 * VdiDisplayName positions 3 to 8. The numeric fields are nullable because their descriptions
 * allow them to stay empty. Diameter is used for round sections, and height and width otherwise.
 * The parent link to the shell record and the image both return null.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// The fourth argument, 710.21, is the code declared by SchalenbezogeneFormstückdaten, the same
    /// type that ParentRecord returns. The record is neither necessary nor repeating.
    /// </summary>
    [VdiRecord(29, "710.22", "Schichtbezogene Formstückdaten (710.22)", "710.21", false, false)]
    public class SchichtbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bei runden Querschnitten, sonst leer")]
        [VdiDisplayName(3, "Außendurchmesser der Schicht", false)]
        public Double? AußendurchmesserSchicht { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
        [VdiDisplayName(4, "Material der Schicht", false)]
        public String MaterialSchale { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer, falls nicht vorhanden")]
        [VdiDisplayName(5, "Wanddicke der Schicht", false)]
        public Double? WanddickeSchicht { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer, falls nicht vorhanden")]
        [VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht", false)]
        public Double? WärmeleitfähigkeitSchicht { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(7, "Außenhöhe der Schicht", false)]
        public Double? AussenHöhe { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(8, "Außenbreite der Schicht", false)]
        public Double? AussenBreite { get; set; }

        /// <summary>
        /// Browsable(false) hides this from property grids, and the getter yields null rather than
        /// the owning shell record.
        /// </summary>
        [Browsable(false)]
        public SchalenbezogeneFormstückdaten ParentRecord
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Overrides the base image with null.
        /// </summary>
        public override ImageSource Image
        {
            get { return null; }
        }
    }
}
