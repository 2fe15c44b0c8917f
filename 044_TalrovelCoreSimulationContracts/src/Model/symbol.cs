namespace Talrovel.Core.Simulation.Contracts.Model
{
    using System.Xml.Serialization;

    // Dieser Quellcode wurde automatisch generiert von xsd, Version=4.8.3928.0.


    /// <summary>
    ///Ein Symbol
    ///</summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(apparat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(measurePoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(volumeFlowMeasurePoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(temperatureMeasurePoint))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class symbol
    {
    }
}
