/*
 * Lists the kinds of pressure loss an element can be given.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Network
{
    [Serializable]
    public enum PressureLossType
    {
        Zeta = 0,
        Apparate = 1,
        PressureReducer = 2
    }
}
