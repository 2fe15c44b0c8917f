/*
 * Section media; each Description attribute holds display text, so PWH_C shows as "PWH-C".
 */
using System.ComponentModel;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public enum Medium
    {
        [Description("PWC")] PWC,
        [Description("PWH")] PWH,
        [Description("PWH-C")] PWH_C,
        [Description("PWC-AB")] PWC_AB,
        [Description("PWC-C")] PWC_C,
        // Non-potable service water, a section medium of the drinking-water design (106).
        [Description("NPW")] Brauchwasser,
    }
}
