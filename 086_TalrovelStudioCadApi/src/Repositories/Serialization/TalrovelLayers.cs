namespace Talrovel.Studio.CadApi.Repositories.Serialization
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://cadlayers.example/CadLayerIntermediate.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://cadlayers.example/CadLayerIntermediate.xsd", IsNullable=false)]
    public partial class TalrovelLayers {
        
        private TalrovelLayersTalrovelLayer[] talrovelLayerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TalrovelLayer")]
        public TalrovelLayersTalrovelLayer[] TalrovelLayer {
            get {
                return this.talrovelLayerField;
            }
            set {
                this.talrovelLayerField = value;
            }
        }
    }
}
