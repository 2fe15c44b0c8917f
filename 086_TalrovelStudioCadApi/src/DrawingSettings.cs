using System.Xml.Serialization;

namespace Talrovel.Studio.CadApi.CustomizingHandling.DrawingSettings {


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://talrovel.de/DrawingSettingsIntermediate.xsd")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://talrovel.de/DrawingSettingsIntermediate.xsd", IsNullable=false)]
public partial class DrawingSettings {
    private bool isOsnapActiveField;
    
    private bool isPickAddActiveField;
    
    private bool isRasterfangActiveField;
    
    private bool isShowRasterActiveField;
    
    public DrawingSettings() {
        this.isOsnapActiveField = false;
        this.isPickAddActiveField = false;
        this.isRasterfangActiveField = false;
        this.isShowRasterActiveField = false;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool IsOsnapActive {
        get {
            return this.isOsnapActiveField;
        }
        set {
            this.isOsnapActiveField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool IsPickAddActive {
        get {
            return this.isPickAddActiveField;
        }
        set {
            this.isPickAddActiveField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool IsRasterfangActive {
        get {
            return this.isRasterfangActiveField;
        }
        set {
            this.isRasterfangActiveField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool IsShowRasterActive {
        get {
            return this.isShowRasterActiveField;
        }
        set {
            this.isShowRasterActiveField = value;
        }
    }
}
}
