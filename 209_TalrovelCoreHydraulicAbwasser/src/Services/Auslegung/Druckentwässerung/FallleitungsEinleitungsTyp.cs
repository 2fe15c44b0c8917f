/*
 * Lists the ways a downpipe can be fed in; each member carries a Description attribute holding its
 * German display text.
 */
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    public enum FallleitungsEinleitungsTyp
    {
        [Description("Direkt")]
        Direkt,
        [Description("Halbrund")]
        HalbRund,
        [Description("Rund")]
        Rund,
        [Description("Eckig")]
        Eckig
    }
}
