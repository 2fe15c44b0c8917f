/*
 * Declares record type 710.22, the layer data within a fitting's shell, as an indexed sheet-29
 * record whose parent is 710.21, the shell record. Fields 3 through 8 describe one layer: its
 * outer diameter for round cross-sections, its material as text, its wall thickness, its thermal
 * conductivity, and its outer height and breadth for other cross-sections. Its field layout
 * matches 710.13, which holds the layer data for pipes.
 */
namespace Talrovel.VDI3805.Blatt29.Records
{
    using Attributes;
    using System;
    using System.ComponentModel;
    using Talrovel.VDI3805;
    using Talrovel.VDI3805.Records;
    using System.Windows.Media;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The parent type 710.21 in this attribute matches the SchalenbezogeneFormstückdaten type of
    /// ParentRecord.
    /// </summary>
    [VdiRecord(29, "710.22", "Schichtbezogene Formstückdaten (710.22)", "710.21", false, false)]
    public class SchichtbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        #region Properties
        ///<summary>Übergeordneter Satz</summary>
        [Browsable(false)]
        public SchalenbezogeneFormstückdaten ParentRecord { get { return null; } }

        ///<summary>Bei runden Querschnitten, sonst leer</summary>
        [VdiDisplayName(3, "Außendurchmesser der Schicht", false)]
        [Category("Satzdaten")]
        [Description("Bei runden Querschnitten, sonst leer")]
        public Nullable<Double> AußendurchmesserSchicht { get { return null; } set {} }

        ///<summary>z.B. Normenklatur nach DIN EN 10088
        ///z.B. "1.4401" oder "1.4404" oder spezielle Bezeichnung</summary>
        [Category("Satzdaten")]
        [Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
        [VdiDisplayName(4, "Material der Schicht", false)]
        public System.String MaterialSchale { get { return null; } set {} }

        /// <summary>
        /// Per the Description, this field may be empty, which the nullable double type allows; the
        /// same holds for the conductivity in field 6.
        /// </summary>
        [VdiDisplayName(5, "Wanddicke der Schicht", false)]
        [Description("leer, falls nicht vorhanden")]
        [Category("Satzdaten")]
        public Nullable<Double> WanddickeSchicht { get { return null; } set {} }

        ///<summary>Kann leer sein</summary>
        [VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht", false)]
        [Category("Satzdaten")]
        [Description("leer, falls nicht vorhanden")]
        public Nullable<Double> WärmeleitfähigkeitSchicht { get { return null; } set {} }

        ///<summary>Bleibt leer bei runden Querschnitten</summary>
        [Description("Bleibt leer bei runden Querschnitten")]
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Außenhöhe der Schicht", false)]
        public Nullable<Double> AussenHöhe { get { return null; } set {} }

        ///<summary>Bleibt leer bei runden Querschnitten</summary>
        [VdiDisplayName(8, "Außenbreite der Schicht", false)]
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        public Nullable<Double> AussenBreite { get { return null; } set {} }

        /// <summary>
        /// This is a read-only override of the base image property.
        /// </summary>
        public override ImageSource Image { get { return null; } }
        #endregion
    }
}
