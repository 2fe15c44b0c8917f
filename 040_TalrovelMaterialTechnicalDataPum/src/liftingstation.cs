namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class liftingstation : pumpBase
    {

        private wasteWaterType wasteWaterTypeField;

        private location locationField;

        private double reservoirVolumeField;

        private double nutzVolumenField;

        private geometrieAnschlussDaten anschlussLueftungField;

        private geometrieAnschlussDaten anschlussSchmutzwasserField;

        private geometrieAnschlussDaten anschlussDruckleitungField;

        /// <remarks/>
        public wasteWaterType wasteWaterType
        {
            get
            {
                return this.wasteWaterTypeField;
            }
            set
            {
                this.wasteWaterTypeField = value;
            }
        }

        /// <remarks/>
        public location location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        /// <remarks/>
        public double reservoirVolume
        {
            get
            {
                return this.reservoirVolumeField;
            }
            set
            {
                this.reservoirVolumeField = value;
            }
        }

        /// <remarks/>
        public double NutzVolumen
        {
            get
            {
                return this.nutzVolumenField;
            }
            set
            {
                this.nutzVolumenField = value;
            }
        }

        /// <remarks/>
        public geometrieAnschlussDaten anschlussLueftung
        {
            get
            {
                return this.anschlussLueftungField;
            }
            set
            {
                this.anschlussLueftungField = value;
            }
        }

        /// <remarks/>
        public geometrieAnschlussDaten anschlussSchmutzwasser
        {
            get
            {
                return this.anschlussSchmutzwasserField;
            }
            set
            {
                this.anschlussSchmutzwasserField = value;
            }
        }

        /// <remarks/>
        public geometrieAnschlussDaten anschlussDruckleitung
        {
            get
            {
                return this.anschlussDruckleitungField;
            }
            set
            {
                this.anschlussDruckleitungField = value;
            }
        }
    }
}
