namespace Talrovel.Studio.Hydraulic.Cad.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// Enumerates four SmartBlock actions; Description supplies each text, which for BlockStempeln
    /// adds a space ("Block stempeln").
    /// </summary>
    public enum SmartBlockAktionen
    {
        [Description("Einfügen")]
        Einfügen,
        [Description("Block stempeln")]
        BlockStempeln,
        [Description("Bearbeiten")]
        Bearbeiten,
        [Description("Löschen")]
        Löschen
    }
}
