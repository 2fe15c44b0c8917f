namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class dea : pumpBase
    {

        private controltype controltypeField;

        private deaRegelung regelungField;

        private decimal pminField;

        private decimal pmaxField;

        private geometrieAnschlussDaten anschlussField;

        public dea()
        {
            this.pminField = ((decimal)(0));
            this.pmaxField = ((decimal)(0));
        }

        /// <remarks/>
        public controltype controltype
        {
            get
            {
                return this.controltypeField;
            }
            set
            {
                this.controltypeField = value;
            }
        }

        /// <remarks/>
        public deaRegelung regelung
        {
            get
            {
                return this.regelungField;
            }
            set
            {
                this.regelungField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal pmin
        {
            get
            {
                return this.pminField;
            }
            set
            {
                this.pminField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal pmax
        {
            get
            {
                return this.pmaxField;
            }
            set
            {
                this.pmaxField = value;
            }
        }

        /// <remarks/>
        public geometrieAnschlussDaten anschluss
        {
            get
            {
                return this.anschlussField;
            }
            set
            {
                this.anschlussField = value;
            }
        }
    }
}
