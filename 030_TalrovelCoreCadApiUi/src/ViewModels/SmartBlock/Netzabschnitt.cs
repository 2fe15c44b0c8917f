/*
 * Lists the network sections; each Description attribute gives the text shown for the value.
 */
using System.ComponentModel;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    public enum Netzabschnitt
    {
        [Description("Versorgung")]
        Versorgung,

        [Description("Entsorgung")]
        Entsorgung,

        [Description("Verteilung")]
        Verteilung,

        [Description("Schacht")]
        Schacht,

        [Description("Stockwerk")]
        Stockwerk
    }
}
