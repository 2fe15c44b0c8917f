/*
 * Declares record type 710.13, the layer data within a pipe shell, as an indexed sheet-29 record
 * whose parent is 710.12. It numbers the same six fields, 3 through 8, in the same order as
 * 710.22, so layer data for pipes and for fittings share one layout. Material is the only text
 * field; the other fields are nullable doubles.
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
    /// The parent type 710.12 given here corresponds to the SchalenbezogeneRohrdaten type of
    /// ParentRecord.
    /// </summary>
    [VdiRecord(29, "710.13", "Schichtbezogene Rohrdaten (710.13)", "710.12", false, false)]
    public class SchichtbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        #region Properties
        ///<summary>Übergeordneter Satz</summary>
        [Browsable(false)]
        public SchalenbezogeneRohrdaten ParentRecord { get { return null; } }

        ///<summary>Bei runden Querschnitten, sonst leer</summary>
        [VdiDisplayName(3, "Außendurchmesser der Schicht", false)]
        [Category("Satzdaten")]
        [Description("Bei runden Querschnitten, sonst leer")]
        public System.Nullable<System.Double> AußendurchmesserSchicht { get { return null; } set {} }

        ///<summary>Normenklatur nach DIN EN 10088
        ///z.B. &quot;1.4401&quot; oder &quot;1.4404&quot; oder spezielle Bezeichnung</summary>
        [VdiDisplayName(4, "Material der Schicht", false)]
        [Category("Satzdaten")]
        [Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
        public System.String MaterialSchale { get { return null; } set {} }

        /// <summary>
        /// Unlike the matching field of 710.22, wall thickness here has no Description stating that
        /// it may be empty.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Wanddicke der Schicht", false)]
        public System.Nullable<System.Double> WanddickeSchicht { get { return null; } set {} }

        /// <summary>
        /// Like field 5, this carries no Description here, whereas the matching field of 710.22 has
        /// one.
        /// </summary>
        [VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht", false)]
        [Category("Satzdaten")]
        public System.Nullable<System.Double> WärmeleitfähigkeitSchicht { get { return null; } set {} }

        ///<summary>Bleibt leer bei runden Querschnitten</summary>
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(7, "Außenhöhe der Schicht", false)]
        [Category("Satzdaten")]
        public System.Nullable<System.Double> AussenHöhe { get { return null; } set {} }

        ///<summary>Bleibt leer bei runden Querschnitten</summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(8, "Außenbreite der Schicht", false)]
        public System.Nullable<System.Double> AussenBreite { get { return null; } set {} }

        /// <summary>
        /// This is a read-only override of the base image property.
        /// </summary>
        public override ImageSource Image { get { return null; } }
        #endregion
    }
}
