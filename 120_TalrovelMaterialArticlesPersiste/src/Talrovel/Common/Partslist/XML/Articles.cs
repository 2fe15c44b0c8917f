using Talrovel.Common.Partslist.XML;

namespace Talrovel.Common.Partslist.XML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class accessoriesRules {
        
        private rule[] ruleField;
        
        [System.Xml.Serialization.XmlElementAttribute("rule")]
        public rule[] rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rule {
        
        private condition[] conditionsField;
        
        private article[] articlesField;
        
        private string idField;
        
        private ruleState stateField;
        
        private string descriptionField;
        
        private bool suppressOriginalField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public condition[] conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public article[] articles {
            get {
                return this.articlesField;
            }
            set {
                this.articlesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ruleState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool suppressOriginal {
            get {
                return this.suppressOriginalField;
            }
            set {
                this.suppressOriginalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class condition {
        
        private string[] valueField;
        
        private string fieldField;
        
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public string[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class article {
        
        private decimal countField;
        
        private roundingType roundField;
        
        private bool roundFieldSpecified;
        
        private articleKind kindField;
        
        private string manufacturerField;
        
        private string datanormField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public roundingType round {
            get {
                return this.roundField;
            }
            set {
                this.roundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool roundSpecified {
            get {
                return this.roundFieldSpecified;
            }
            set {
                this.roundFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public articleKind kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datanorm {
            get {
                return this.datanormField;
            }
            set {
                this.datanormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
}
