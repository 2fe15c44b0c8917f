/*
 * Declares record type 710.21, the shell data of a fitting, as an indexed sheet-29 record beneath
 * 710.02. Round cross-sections use the outer diameter, while height and breadth are used only for
 * other cross-sections, so a record fills one set or the other. Every numeric field is a nullable
 * double, so each field can be left without a value.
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
    /// The fourth argument, 710.02, names the parent record type, and ParentRecord is typed as
    /// AbmessungsbezogeneFormstückdaten, the class declared for 710.02.
    /// </summary>
    [VdiRecord(29, "710.21", "Schalenbezogene Formstückdaten (710.21)", "710.02", false, false)]
    public class SchalenbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        #region Properties
        ///<summary>Übergeordneter Satz</summary>
        [Browsable(false)]
        public AbmessungsbezogeneFormstückdaten ParentRecord { get { return null; } }

        ///<summary>Bei runden Querschnitten, sonst leer</summary>
        [Description("Bei runden Querschnitten, sonst leer")]
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Außendurchmesser Schale", false)]
        public Nullable<Double> AußendurchmesserSchale { get { return null; } set {} }

        /// <summary>
        /// Per the Description, wall thickness may be empty, so null is a valid state for it.
        /// </summary>
        [VdiDisplayName(4, "Wanddicke Schale", false)]
        [Category("Satzdaten")]
        [Description("leer, falls nicht vorhanden")]
        public Nullable<Double> WanddickeSchale { get { return null; } set {} }

        /// <summary>
        /// Field 5 has neither a summary nor a Description; it is the one field between the
        /// diameter and wall thickness (fields 3 and 4) and the rectangular dimensions (fields 6
        /// and 7).
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Medieninhalt innerhalb der Schale", false)]
        public Nullable<Double> Medieninhalt { get { return null; } set {} }

        ///<summary>Bleibt leer bei runden Querschnitten</summary>
        [Description("Bleibt leer bei runden Querschnitten")]
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Außenhöhe der Schale", false)]
        public System.Nullable<System.Double> AussenHöhe { get { return null; } set {} }

        ///<summary>Bleibt leer bei runden Querschnitten</summary>
        [VdiDisplayName(7, "Außenbreite der Schale", false)]
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        public System.Nullable<System.Double> AussenBreite { get { return null; } set {} }

        /// <summary>
        /// This is a read-only override of the base image property.
        /// </summary>
        public override ImageSource Image { get { return null; } }
        #endregion
    }
}
