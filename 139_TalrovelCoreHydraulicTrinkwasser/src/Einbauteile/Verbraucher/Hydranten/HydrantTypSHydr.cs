/*
 * Registers the Löschwasser variant of HydrantTypS with connection name "HYDR". It matches
 * HydrantTypF in both values but has its own ComponentKind.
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
    [ComponentKind(componentTrade.Trinkwasser, componentKind.HydrantTypSHydr)]
    public class HydrantTypSHydr : HydrantTypS
    {
        public HydrantTypSHydr() : base(Medium.Löschwasser, "HYDR")
        {
        }
    }
}
