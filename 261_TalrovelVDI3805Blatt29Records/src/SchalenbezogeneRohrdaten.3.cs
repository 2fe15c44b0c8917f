/*
 * Holds the shell-related pipe record 710.12 of sheet 29 as nullable properties numbered 3 to 10
 * for display. They cover the shell's outer size, wall thickness, inner and outer roughness,
 * hydraulic diameter and medium content per length. Like record 710.11, it names 710.01 as its
 * parent code and QuerschnittsbezogeneRohrdaten as its ParentRecord type.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.12", "Schalenbezogene Rohrdaten (710.12)", "710.01")]
    public class SchalenbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        #region Parent

        [Browsable(false)]
        public QuerschnittsbezogeneRohrdaten ParentRecord { get; }

        #endregion

        /// <summary>
        /// Filled only for round sections. Non-round shells give AussenHöhe, AussenBreite and
        /// HydraulischerDurchmesser instead, and the setters do not enforce this split.
        /// </summary>
        [VdiDisplayName(3, "Außendurchmesser Schale")]
        [Description("Bei runden Querschnitten, sonst leer")]
        [Category("Satzdaten")]
        public Double? AußendurchmesserSchale { get; set; }
        /// <summary>
        /// Null means there is no shell wall, which differs from a thickness of 0.
        /// </summary>
        [VdiDisplayName(4, "Wanddicke Schale")]
        [Category("Satzdaten")]
        [Description("leer, falls nicht vorhanden")]
        public Double? WanddickeSchale { get; set; }
        [VdiDisplayName(5, "Rauhigkeitsbeiwert (k) innen")]
        [Category("Satzdaten")]
        public Double? RauhigkeitsbeiwertInnen { get; set; }
        [VdiDisplayName(6, "Rauhigkeitsbeiwert (k) außen")]
        [Category("Satzdaten")]
        public Double? RauhigkeitsbeiwertAußen { get; set; }
        [VdiDisplayName(7, "Hydraulischer Durchmesser des Strömungsquerschnitts innerhalb der Schale")]
        [Description("nur bei nicht kreisrunden Querschnitten angeben")]
        [Category("Satzdaten")]
        public Double? HydraulischerDurchmesser { get; set; }
        [VdiDisplayName(8, "Längenbezogener Medieninhalt innerhalb der Schale")]
        [Category("Satzdaten")]
        public Double? LängenbezogenerMedieninhalt { get; set; }
        [VdiDisplayName(9, "Außenhöhe der Schale")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [Category("Satzdaten")]
        public Double? AussenHöhe { get; set; }
        [VdiDisplayName(10, "Außenbreite der Schale")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [Category("Satzdaten")]
        public Double? AussenBreite { get; set; }

        /// <summary>
        /// No icon is supplied for this record type.
        /// </summary>
        public override ImageSource Image => null;
    }
}
