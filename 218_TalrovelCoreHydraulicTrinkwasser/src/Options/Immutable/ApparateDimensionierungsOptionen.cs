/*
 * Builds the appliance-type limits used for sizing. The pressure-loss table is merged from caller
 * overrides onto the built-in defaults, while the velocity table is kept exactly as passed. Both
 * getters look a type up in their table and throw unless exactly one entry matches.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

public class ApparateDimensionierungsOptionen
{
    public ApparateDimensionierungsOptionen(ApparateDruckverlustOptionen[] maximaleDruckverluste,  ApparateGeschwindigkeitOptionen[] maximaleGeschwindigkeiten)
    {
        var options = new List<ApparateDruckverlustOptionen>();
        // Walks the defaults rather than the overrides. An override for a type missing from the
        // default list is therefore dropped, and when a type is given twice the first override
        // wins.
        foreach (var defaultOption in ApparateDruckverlustOptionen.DefaultApparateTypMaxDruckVerluste) 
        {
            var eintrag =
                maximaleDruckverluste.FirstOrDefault(m => m.ApparateTyp == defaultOption.ApparateTyp) ??
                defaultOption;

            options.Add(eintrag);
        }

        MaximaleDruckverluste = options.ToArray();
        MaximaleGeschwindigkeiten = maximaleGeschwindigkeiten;
    }

    public ApparateDruckverlustOptionen[] MaximaleDruckverluste { get; }
    
    public ApparateGeschwindigkeitOptionen[] MaximaleGeschwindigkeiten { get; }

    public virtual StrömungsGeschwindigkeit GetMaximaleGeschwindigkeit(ApparateTyp apparateTyp)
        => MaximaleGeschwindigkeiten.Single(a => a.ApparateTyp == apparateTyp).MaximaleGeschwindigkeit;

    public virtual DruckVerlust GetMaximalerDruckerverlust(ApparateTyp apparateTyp)
        => MaximaleDruckverluste.Single(a => a.ApparateTyp == apparateTyp).MaximalerDruckVerlust;
}
