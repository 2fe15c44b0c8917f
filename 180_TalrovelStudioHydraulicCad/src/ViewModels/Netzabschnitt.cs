/*
 * Enumerates five network sections; the Description attribute on each member repeats the member's
 * name as its description text.
 */
namespace Talrovel.Studio.Hydraulic.Cad.ViewModels
{
    using System.ComponentModel;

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
