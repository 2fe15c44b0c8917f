using System.ComponentModel;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    /// <summary>
    /// Lists the actions on a smart block; the Description attributes hold the display text.
    /// </summary>
    public enum SmartBlockAction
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
