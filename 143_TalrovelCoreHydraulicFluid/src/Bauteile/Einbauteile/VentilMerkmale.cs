/*
 * Valve feature set with two flags. Only IstVollstromAbsperrventil is marked UserValueProperty,
 * and neither flag raises a change notification.
 */
using System;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    [Serializable]
    public class VentilMerkmale : BauteilMerkmale
    {
        [UserValueProperty]
        public bool IstVollstromAbsperrventil { get; set; }

        public bool HatProbenahmestelle { get; set; }
    }
}
