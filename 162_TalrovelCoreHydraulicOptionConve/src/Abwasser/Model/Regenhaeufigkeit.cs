/*
 * Lists the rain return periods; each member's Description holds its period in years as text. The
 * underlying values are 0, 1 and 2 in declaration order.
 */
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    public enum Regenhäufigkeit
    {
        [Description("2")]
        Regenhäufigkeit2Jahre,
        [Description("5")]
        Regenhäufigkeit5Jahre,
        [Description("100")]
        Regenhäufigkeit100Jahre
    }
}
