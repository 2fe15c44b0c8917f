/*
 * Selects one of three standard simultaneity methods, stored as the explicit values 0 to 2, each
 * with a display description.
 */
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public enum StandardGleichzeitigkeiten
    {
        [Description("VDI 2072")]
        Vdi2072 = 0,
        [Description("TU Dresden")]
        TuDresden = 1,
        [Description("DIN 4708")]
        Din4708 = 2
    }
}
