/*
 * Lists two rain-frequency options, each carrying its numeric text in a Description attribute.
 */
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    public enum Regenhäufigkeit
    {
        [Description("5")]
        Regenhäufigkeit5Jahre = 0,
        [Description("100")]
        Regenhäufigkeit100Jahre = 1,
    }
}
