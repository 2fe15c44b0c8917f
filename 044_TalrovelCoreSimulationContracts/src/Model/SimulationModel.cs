namespace Talrovel.Core.Simulation.Contracts.Model
{
    using System.Xml.Serialization;

    // Dieser Quellcode wurde automatisch generiert von xsd, Version=4.8.3928.0.


    /// <summary>
    ///Eine Messstelle
    ///</summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(volumeFlowMeasurePoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(temperatureMeasurePoint))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class measurePoint : symbol
    {
    }

    /// <summary>
    ///Eine Messstelle für Volumenstrom
    ///</summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class volumeFlowMeasurePoint : measurePoint
    {
    }

    /// <summary>
    ///Eine Messstelle für Temperatur
    ///</summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class temperatureMeasurePoint : measurePoint
    {
    }

    /// <summary>
    ///Ein Apparat
    ///</summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class apparat : symbol
    {
        private double vgField;

        private double pgField;

        private bool fixdpgField;

        /// <summary>
        ///Volumenstrom
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double vg
        {
            get
            {
                return this.vgField;
            }
            set
            {
                this.vgField = value;
            }
        }

        /// <summary>
        ///Druck oder Sollwert Druck
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double pg
        {
            get
            {
                return this.pgField;
            }
            set
            {
                this.pgField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool fixdpg
        {
            get
            {
                return this.fixdpgField;
            }
            set
            {
                this.fixdpgField = value;
            }
        }
    }

    /// <summary>
    ///Simulationsparameter
    ///</summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class simulationParameter
    {
        private int twwaField;

        private int twzaField;

        private double vmaxField;

        private double vmaxflushingsystemField;

        private double maxflushingtimeField;

        /// <summary>
        ///Temperatur Wasser warm am Ausgang
        ///</summary>
        public int twwa
        {
            get
            {
                return this.twwaField;
            }
            set
            {
                this.twwaField = value;
            }
        }

        /// <summary>
        ///Temperatur Wasser Zirkumlation am Ausgang
        ///</summary>
        public int twza
        {
            get
            {
                return this.twzaField;
            }
            set
            {
                this.twzaField = value;
            }
        }

        /// <summary>
        ///Nennvolumenstrom
        ///</summary>
        public double vmax
        {
            get
            {
                return this.vmaxField;
            }
            set
            {
                this.vmaxField = value;
            }
        }

        /// <summary>
        ///Nennvolumenstrom bei Spülung
        ///</summary>
        public double vmaxflushingsystem
        {
            get
            {
                return this.vmaxflushingsystemField;
            }
            set
            {
                this.vmaxflushingsystemField = value;
            }
        }

        /// <summary>
        ///Spülzeit
        ///</summary>
        public double maxflushingtime
        {
            get
            {
                return this.maxflushingtimeField;
            }
            set
            {
                this.maxflushingtimeField = value;
            }
        }
    }
}
