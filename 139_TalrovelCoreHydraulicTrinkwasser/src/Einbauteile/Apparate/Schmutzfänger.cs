/*
 * Registers the strainer as its own component kind. It takes everything from ApparatMitKvsWert,
 * including the Kvs type name, and keeps appliance-specific sizing.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;

using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.Schmutzfänger)]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ApparateSpezifisch)]
    public class Schmutzfänger : ApparatMitKvsWert
    {

    }
}
