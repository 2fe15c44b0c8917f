/*
 * Defines the serializable Medium enum, which names the fluid a pipe carries.
 */
using System;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    public enum Medium
    {
        /// <summary>
        /// None is value 0, so an unset Medium field holds None; inserting or reordering members
        /// shifts the stored numbers of all later ones.
        /// </summary>
        None,
        PWC,
        PWH,
        PWH_C,
        PWC_C,
        PWC_AB,
        NPW,
        HYDR,
        SW,
        RW,
        LT,
        RWDR,
        NEDR,
        AMW,
        NE,
        FT,
        VAC,
        VL,
        RL,
        KVL,
        KRL,
        EH
    }
}
