namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pumpBase
    {

        private string ordernumberField;

        private string serieField;

        private string voltageField;

        private decimal maximaleFördermedienTemperaturField;

        private decimal minimaleFördermedienTemperaturField;

        private decimal masseField;

        private int pumpenAnzahlField;

        private bool aktivField;

        private level[] levelsField;

        private string companyField;

        private string modelField;

        /// <remarks/>
        public string ordernumber
        {
            get
            {
                return this.ordernumberField;
            }
            set
            {
                this.ordernumberField = value;
            }
        }

        /// <remarks/>
        public string serie
        {
            get
            {
                return this.serieField;
            }
            set
            {
                this.serieField = value;
            }
        }

        /// <remarks/>
        public string voltage
        {
            get
            {
                return this.voltageField;
            }
            set
            {
                this.voltageField = value;
            }
        }

        /// <remarks/>
        public decimal maximaleFördermedienTemperatur
        {
            get
            {
                return this.maximaleFördermedienTemperaturField;
            }
            set
            {
                this.maximaleFördermedienTemperaturField = value;
            }
        }

        /// <remarks/>
        public decimal minimaleFördermedienTemperatur
        {
            get
            {
                return this.minimaleFördermedienTemperaturField;
            }
            set
            {
                this.minimaleFördermedienTemperaturField = value;
            }
        }

        /// <remarks/>
        public decimal masse
        {
            get
            {
                return this.masseField;
            }
            set
            {
                this.masseField = value;
            }
        }

        /// <remarks/>
        public int pumpenAnzahl
        {
            get
            {
                return this.pumpenAnzahlField;
            }
            set
            {
                this.pumpenAnzahlField = value;
            }
        }

        /// <remarks/>
        public bool aktiv
        {
            get
            {
                return this.aktivField;
            }
            set
            {
                this.aktivField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public level[] levels
        {
            get
            {
                return this.levelsField;
            }
            set
            {
                this.levelsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }
    }
}
