/*
 * Registers the Trinkwasser variant of HydrantTypS with connection name "PWC". Apart from those
 * constructor arguments and its ComponentKind, everything comes from Hydrant and its bases.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.HydrantTypSPwc)]
    public class HydrantTypSPwc : HydrantTypS
    {
        public HydrantTypSPwc() : base(Medium.Trinkwasser, "PWC")
        {
        }
    }
}
