/*
 * Models record 710.21 of sheet 29, which holds optional shell dimensions of a fitting as nullable
 * doubles whose field positions are set by the VdiDisplayName index, 3 to 7. Per the descriptions,
 * round cross sections fill the outer diameter and leave outer height and width empty. The parent
 * link and the image both return null.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// Declared neither necessary nor repeating, with 710.02 given as the fourth argument next to
    /// this record's own code 710.21.
    /// </summary>
    [VdiRecord(29, "710.21", "Schalenbezogene Formstückdaten (710.21)", "710.02", false, false)]
    public class SchalenbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bei runden Querschnitten, sonst leer")]
        [VdiDisplayName(3, "Außendurchmesser Schale", false)]
        public Double? AußendurchmesserSchale { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer, falls nicht vorhanden")]
        [VdiDisplayName(4, "Wanddicke Schale", false)]
        public Double? WanddickeSchale { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Medieninhalt innerhalb der Schale", false)]
        public Double? Medieninhalt { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(6, "Außenhöhe der Schale", false)]
        public Double? AussenHöhe { get; set; }

        /// <summary>
        /// Satzdaten
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(7, "Außenbreite der Schale", false)]
        public Double? AussenBreite { get; set; }

        /// <summary>
        /// Browsable(false) keeps this out of property grids, and the getter returns null instead
        /// of locating an enclosing record.
        /// </summary>
        [Browsable(false)]
        public AbmessungsbezogeneFormstückdaten ParentRecord
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Overrides the base image with a null ImageSource.
        /// </summary>
        public override ImageSource Image
        {
            get { return null; }
        }
    }
}
