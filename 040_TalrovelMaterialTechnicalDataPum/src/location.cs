namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <summary>
    /// Schema type of the pump files; its member names are those of the model's enum, which
    /// PumpSerializer maps them to by name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    public enum location
    {

        /// <remarks/>
        Indoor,

        /// <remarks/>
        Outdoor,

        /// <remarks/>
        Underfloor,
    }
}
