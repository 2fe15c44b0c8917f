/*
 * Enumerates the BelüftungsTypen choices, each with a Description attribute holding its display
 * text; Ohne is value 0, and so the default.
 */
using System.ComponentModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Abwasser
{
    public enum BelüftungsTypen
    {
        [Description("Ohne")]
        Ohne,
        [Description("Lüftung über Dach")]
        LüftungÜberDach,
        [Description("Belüftungsventil")]
        Belüftungsventil,
        [Description("Direkte Nebenlüftung")]
        DirekteNebenlüftung
    }
}
