namespace Talrovel.Core.Simulation.Contracts.Model
{
    using System.Xml.Serialization;

    // Dieser Quellcode wurde automatisch generiert von xsd, Version=4.8.3928.0.


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum thermvalveType
    {

        floorValve,

        strandValve,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum flushingValveType
    {

        consumer,

        flushingValve,

        flushingBox,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum measureType
    {

        none,

        temperature,

        volumeflow,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum simulationMode
    {

        Normal,

        Disinfect,
    }
}
