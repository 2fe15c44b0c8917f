namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class geometrieAnschlussDaten
    {

        private anschlussFormKennung anschlussFormKennungField;

        private string verbindungsArtField;

        private int nennweiteField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public anschlussFormKennung anschlussFormKennung
        {
            get
            {
                return this.anschlussFormKennungField;
            }
            set
            {
                this.anschlussFormKennungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verbindungsArt
        {
            get
            {
                return this.verbindungsArtField;
            }
            set
            {
                this.verbindungsArtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int nennweite
        {
            get
            {
                return this.nennweiteField;
            }
            set
            {
                this.nennweiteField = value;
            }
        }
    }
}
