/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class RohrsystemMaxHöhe
{
    private string rohrsystemIdField;

    private double maxHöheField;

    private string rohrsystemDisplayNameField;

    private string herstellerVerweisField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RohrsystemId
    {
        get
        {
            return this.rohrsystemIdField;
        }

        set
        {
            this.rohrsystemIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double MaxHöhe
    {
        get
        {
            return this.maxHöheField;
        }

        set
        {
            this.maxHöheField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RohrsystemDisplayName
    {
        get
        {
            return this.rohrsystemDisplayNameField;
        }

        set
        {
            this.rohrsystemDisplayNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HerstellerVerweis
    {
        get
        {
            return this.herstellerVerweisField;
        }

        set
        {
            this.herstellerVerweisField = value;
        }
    }
}
