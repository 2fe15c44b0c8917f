using System.Xml.Serialization;

namespace Talrovel.Api.HeatingSurfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://talrovel.net/HeatingSurfaces.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://talrovel.net/HeatingSurfaces.xsd", IsNullable=false)]
    public class heatingSurfaces {
        
        private heatingSurface[] heatingSurfaceField;
        
        [System.Xml.Serialization.XmlElementAttribute("heatingSurface")]
        public heatingSurface[] heatingSurface
        {
            get
            {
                return this.heatingSurfaceField;
            }
            set
            {
                this.heatingSurfaceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://talrovel.net/HeatingSurfaces.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(radiator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valveRadiator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(panelHeating))]
    public class heatingSurface : heatingConsumer {
        
        private string numberField;
        
        private string roomField;
        
        private string housingUnitField;
        
        private string floorField;
        
        private string roomNumberField;
        
        private string descriptionField;
        
        private string typeField;
        
        private string manufacturerField;
        
        private string articleNumberField;
        
        private string shortText1Field;

        private string shortText2Field;

        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        public string housingUnit {
            get {
                return this.housingUnitField;
            }
            set {
                this.housingUnitField = value;
            }
        }
        
        public string floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
            }
        }
        
        public string roomNumber {
            get {
                return this.roomNumberField;
            }
            set {
                this.roomNumberField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string articleNumber {
            get {
                return this.articleNumberField;
            }
            set {
                this.articleNumberField = value;
            }
        }
        
        public string shortText1 {
            get {
                return this.shortText1Field;
            }
            set {
                this.shortText1Field = value;
            }
        }
        
        public string shortText2 {
            get {
                return this.shortText2Field;
            }
            set {
                this.shortText2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://talrovel.net/HeatingSurfaces.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(heatingSurface))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(radiator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valveRadiator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(panelHeating))]
    public class heatingConsumer {
        
        private string idField;
        
        private string documentIdField;
        
        private string documentNameField;
        
        private int indexField;
        
        private double fixFlowTemperatureField;
        
        private double fixReturnTemperatureField;
        
        private double powerField;
        
        private double volumeField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string documentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
            }
        }
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        public int index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public double fixFlowTemperature {
            get {
                return this.fixFlowTemperatureField;
            }
            set {
                this.fixFlowTemperatureField = value;
            }
        }
        
        public double fixReturnTemperature {
            get {
                return this.fixReturnTemperatureField;
            }
            set {
                this.fixReturnTemperatureField = value;
            }
        }
        
        public double power {
            get {
                return this.powerField;
            }
            set {
                this.powerField = value;
            }
        }
        
        public double volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
    }
}
