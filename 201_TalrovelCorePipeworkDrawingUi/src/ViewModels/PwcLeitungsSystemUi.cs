/*
 * Pwc line-system choices for the UI, each with a Description attribute as display text that can
 * differ from the member name; Direkt, for example, displays as "Reihe".
 */
using System.ComponentModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels
{
    public enum PwcLeitungsSystemUi
    {
        [Description("Reihe")]
        Direkt,
        [Description("Reihe gezählt")]
        Gezählt,
        [Description("Reihe gezählt hygienisch")]
        GezähltHygienisch,
        [Description("Reihe hygienisch")]
        Hygienisch,
        [Description("Ring")]
        Ring,
        [Description("Ring gezählt")]
        RingGezählt,
        [Description("LORRIVAN")]
        Lorrivan,
    }
}
