/*
 * Models VDI 3805 sheet 29 record 710.13, which describes one layer of a pipe shell; its parent is
 * record 710.12, SchalenbezogeneRohrdaten. A round cross-section fills the outer diameter and
 * leaves outer height and width empty, and other shapes do the reverse. Wall thickness and thermal
 * conductivity carry VdiRequiredValue, which marks them as mandatory. The other values are
 * nullable and may stay empty. The VdiDisplayName numbers 3 to 8 give the field order within the
 * record.
 */
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// Schichtbezogene Rohrdaten (Dokumentation pro Schicht)
    /// </summary>
    [VdiRecord(29, "710.13", "Schichtbezogene Rohrdaten (710.13)", "710.12", false, false)]
    public class SchichtbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        #region Parent Records


        #endregion


        /// <summary>
        /// Typed to match the parent record type 710.12 named in the VdiRecord attribute, so each
        /// layer hangs under one shell record. It is hidden from the property grid and, being
        /// get-only, can only be set during construction.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SchalenbezogeneRohrdaten ParentRecord { get; }


        /// <summary>
        /// in Metern
        /// </summary>
        [VdiDisplayName(3, "Außendurchmesser der Schicht")]
        [System.ComponentModel.Description("Bei runden Querschnitten sonst leer")]
        [System.ComponentModel.Category("Satzdaten")]
        public double? AußendurchmesserSchicht { get; set; }

        /// <summary>
        /// z.B. Normenklatur nach DIN EN 10088 z.B. "1.4401" oder "1.4404" oder spezielle Bezeichnung
        /// </summary>
        [System.ComponentModel.Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
        [VdiDisplayName(4, "Material der Schicht")]
        [System.ComponentModel.Category("Satzdaten")]
        public string MaterialSchale { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [VdiDisplayName(5, "Wanddicke der Schicht")]
        [VdiRequiredValue()]
        [System.ComponentModel.Category("Satzdaten")]
        public double? WanddickeSchicht { get; set; }

        /// <summary>
        /// Required, together with WanddickeSchicht. Its position 6 places it between the wall
        /// thickness and the outer height.
        /// </summary>
        [VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht")]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiRequiredValue()]
        public double? WärmeleitfähigkeitSchicht { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [VdiDisplayName(7, "Außenhöhe der Schicht")]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("Bleibt leer bei runden Querschnitten")]
        public double? AussenHöhe { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [System.ComponentModel.Description("Bleibt leer bei runden Querschnitten")]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(8, "Außenbreite der Schicht")]
        public double? AussenBreite { get; set; }

        /// <summary>
        /// Imageausgabe
        /// </summary>
        public override ImageSource Image { get; }
    }
}
