using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://talrovel.de/CadLayerIntermediate.xsd")]
public partial class TalrovelLayersTalrovelLayer {
    
    private string cadLayerIDField;
    
    private string cadColorField;
    
    private string cadLineTypeField;
    
    private string cadLineWeightField;
    
    private string visibleField;
    
    private string frozenField;
    
    private string lockedField;
    
    private string matchingPostFixField;
    
    public TalrovelLayersTalrovelLayer() {
        this.cadColorField = "undefined";
        this.cadLineTypeField = "undefined";
        this.cadLineWeightField = "undefined";
        this.visibleField = "undefined";
        this.frozenField = "undefined";
        this.lockedField = "undefined";
        this.matchingPostFixField = "";
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CadLayerID {
        get {
            return this.cadLayerIDField;
        }
        set {
            this.cadLayerIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("undefined")]
    public string CadColor {
        get {
            return this.cadColorField;
        }
        set {
            this.cadColorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("undefined")]
    public string CadLineType {
        get {
            return this.cadLineTypeField;
        }
        set {
            this.cadLineTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("undefined")]
    public string CadLineWeight {
        get {
            return this.cadLineWeightField;
        }
        set {
            this.cadLineWeightField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("undefined")]
    public string Visible {
        get {
            return this.visibleField;
        }
        set {
            this.visibleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("undefined")]
    public string Frozen {
        get {
            return this.frozenField;
        }
        set {
            this.frozenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("undefined")]
    public string Locked {
        get {
            return this.lockedField;
        }
        set {
            this.lockedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string MatchingPostfix {
        get {
            return this.matchingPostFixField;
        }
        set {
            this.matchingPostFixField = value;
        }
    }
}
