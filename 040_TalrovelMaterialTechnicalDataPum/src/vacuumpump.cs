namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class vacuumpump : pumpBase
    {

        private int maximaleAnzahlSammelTanksField;

        private double maximaleHöheDruckseiteField;

        private double maximaleHöheSaugseiteField;

        private geometrieAnschlussDaten anschlussField;

        private doublePaar[] maximaleSchlauchlängenField;

        /// <remarks/>
        public int maximaleAnzahlSammelTanks
        {
            get
            {
                return this.maximaleAnzahlSammelTanksField;
            }
            set
            {
                this.maximaleAnzahlSammelTanksField = value;
            }
        }

        /// <remarks/>
        public double maximaleHöheDruckseite
        {
            get
            {
                return this.maximaleHöheDruckseiteField;
            }
            set
            {
                this.maximaleHöheDruckseiteField = value;
            }
        }

        /// <remarks/>
        public double maximaleHöheSaugseite
        {
            get
            {
                return this.maximaleHöheSaugseiteField;
            }
            set
            {
                this.maximaleHöheSaugseiteField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public doublePaar[] maximaleSchlauchlängen
        {
            get
            {
                return this.maximaleSchlauchlängenField;
            }
            set
            {
                this.maximaleSchlauchlängenField = value;
            }
        }
    }
}
