/*
 * Pairs an appliance type with its maximum permitted pressure loss, and supplies the built-in
 * table that ApparateDimensionierungsOptionen falls back on for each type the caller leaves out.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

[Serializable]
public class ApparateDruckverlustOptionen
{
    public ApparateDruckverlustOptionen(ApparateTyp apparateTyp, DruckVerlust maximalerDruckVerlust)
    {
        ApparateTyp = apparateTyp;
        MaximalerDruckVerlust = maximalerDruckVerlust;
    }

    public ApparateTyp ApparateTyp { get; }
    public DruckVerlust MaximalerDruckVerlust { get; }
    
    /// <summary>
    /// Each type appears once here, which is what lets the Single lookup in
    /// ApparateDimensionierungsOptionen succeed for these six types and throw for any other.
    /// </summary>
    public static readonly ApparateDruckverlustOptionen[] DefaultApparateTypMaxDruckVerluste =
    {
        new (ApparateTyp.HausZähler, DruckVerlust.FromHPa(650)),
        new (ApparateTyp.WohnungsZähler, DruckVerlust.FromHPa(500)),
        new (ApparateTyp.Filter, DruckVerlust.FromHPa(200)),
        new (ApparateTyp.Rohrtrenner, DruckVerlust.FromHPa(2000)),
        new (ApparateTyp.Wasserenthärter, DruckVerlust.FromHPa(500)),
        new (ApparateTyp.Sonstige, DruckVerlust.FromHPa(500))
    };
}
