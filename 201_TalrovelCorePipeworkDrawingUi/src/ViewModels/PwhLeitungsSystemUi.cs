/*
 * Pwh counterpart of PwcLeitungsSystemUi; shared names carry different numbers, e.g. Lorrivan is 2
 * here but 6 there.
 */
using System.ComponentModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels
{
    public enum PwhLeitungsSystemUi
    {
        [Description("Reihe")]
        Direkt ,
        [Description("Reihe gezählt")]
        Gezählt,
        [Description("LORRIVAN")]
        Lorrivan,
        [Description("Zirkulation")]
        Zirkulation
    }
}
