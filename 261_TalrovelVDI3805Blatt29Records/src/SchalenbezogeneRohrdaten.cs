using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// Schalenbezogene Rohrdaten (Dokumentation der einzelnen Schalen in unserem Falle immer nur 1)
    /// </summary>
    [VdiRecord(29, "710.12", "Schalenbezogene Rohrdaten (710.12)", "710.01", false, false)]
    public class SchalenbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        #region Parent Records


        #endregion


        [System.ComponentModel.Browsable(false)]
        public QuerschnittsbezogeneRohrdaten ParentRecord { get; }


        /// <summary>
        /// Bei runden Querschnitten, Ansonsten leer
        /// </summary>
        [System.ComponentModel.Description("Bei runden Querschnitten, sonst leer")]
        [VdiDisplayName(3, "Außendurchmesser Schale", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public double? AußendurchmesserSchale { get; set; }

        /// <summary>
        /// In meter angegeben, leer, falls unbekannt!
        /// </summary>
        [System.ComponentModel.Description("leer, falls nicht vorhanden")]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(4, "Wanddicke Schale")]
        public double? WanddickeSchale { get; set; }

        /// <summary>
        /// Einheit = spezifische Größe
        /// </summary>
        [VdiRequiredValue()]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(5, "Rauhigkeitsbeiwert (k) innen")]
        public double? RauhigkeitsbeiwertInnen { get; set; }

        /// <summary>
        /// Einheit = spezifische Größe
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(6, "Rauhigkeitsbeiwert (k) außen")]
        public double? RauhigkeitsbeiwertAußen { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [VdiDisplayName(7, "Hydraulischer Durchmesser des Strömungsquerschnitts innerhalb der Schale")]
        [System.ComponentModel.Category("Satzdaten")]
        public double? HydraulischerDurchmesser { get; set; }

        /// <summary>
        /// In [kg/m]
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(8, "Längenbezogener Medieninhalt innerhalb der Schale")]
        public double? LängenbezogenerMedieninhalt { get; set; }


        /// <summary>
        /// In meter angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(9, "Außenhöhe der Schale")]
        [System.ComponentModel.Description("Bleibt leer bei runden Querschnitten")]
        public double? AussenHöhe { get; set; }

        /// <summary>
        /// In meter angegeben
        /// Wenn kreisförmi, bleibt es hier leer
        /// </summary>
        [System.ComponentModel.Description("Bleibt leer bei runden Querschnitten")]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(10, "Außenbreite der Schale")]
        public double? AussenBreite { get; set; }

        public override ImageSource Image { get; }
    }
}
