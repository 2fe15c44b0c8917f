using System.Xml.Serialization;

namespace Talrovel.Api.HeatingSurfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://talrovel.net/HeatingSurfaces.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valveRadiator))]
    public class radiator : heatingSurface {
        
        private string bdhManufacturerField;
        
        private string bdhProductField;
        
        private string bdhArticleNumberField;
        
        private double lengthField;
        
        private double widthField;
        
        private double heightField;
        
        private double zetaField;
        
        private double preasurelossField;
        
        private double massFlowField;

        private double massFlowPartField;

        public string bdhManufacturer {
            get {
                return this.bdhManufacturerField;
            }
            set {
                this.bdhManufacturerField = value;
            }
        }
        
        public string bdhProduct {
            get {
                return this.bdhProductField;
            }
            set {
                this.bdhProductField = value;
            }
        }
        
        public string bdhArticleNumber {
            get {
                return this.bdhArticleNumberField;
            }
            set {
                this.bdhArticleNumberField = value;
            }
        }
        
        public double length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        public double width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public double height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public double zeta {
            get {
                return this.zetaField;
            }
            set {
                this.zetaField = value;
            }
        }
        
        public double preasureloss {
            get {
                return this.preasurelossField;
            }
            set {
                this.preasurelossField = value;
            }
        }
        
        public double massFlow {
            get {
                return this.massFlowField;
            }
            set {
                this.massFlowField = value;
            }
        }
        
        public double massFlowPart {
            get {
                return this.massFlowPartField;
            }
            set {
                this.massFlowPartField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://talrovel.net/HeatingSurfaces.xsd")]
    public class valveRadiator : radiator {
        
        private string valveManufacturerField;
        
        private string valveRevisionDateField;
        
        private string valveTgaNumberField;
        
        public string valveManufacturer {
            get {
                return this.valveManufacturerField;
            }
            set {
                this.valveManufacturerField = value;
            }
        }
        
        public string valveRevisionDate {
            get {
                return this.valveRevisionDateField;
            }
            set {
                this.valveRevisionDateField = value;
            }
        }
        
        public string valveTgaNumber {
            get {
                return this.valveTgaNumberField;
            }
            set {
                this.valveTgaNumberField = value;
            }
        }
    }
}
