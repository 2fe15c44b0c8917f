/*
 * Never rejects a choice. When the last section of a flow path has been chosen, it stores that
 * path's component pressure loss on the sizing flow path. Its priority is 1000.
 */
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints
{
  internal class DruckVerlustErmittlungsConstraint : TrinkwasserDimensionierungsConstraint
  {
    public const string Id = "DruckverlustErmittlung";

    public override int Priority
    {
      get
      {
        return 1000;
      }
    }

    public DruckVerlustErmittlungsConstraint()
      : base("DruckverlustErmittlung")
    {
    }

    internal override bool WirdEingehalten
      (ITeilLösungsKnoten lösungsKnoten, 
        ref System.Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, 
        TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      // Runs only at the path's last section, so the component loss is computed once per completed
      // path and not at every section.
      if (lösungsKnoten.IstLetzteTeilstreckeVonFließweg)
      {
        var fließweg = lösungsKnoten.AktuellerDimensionierungsFließweg.FluidFließweg;
        lösungsKnoten.AktuellerDimensionierungsFließweg.BauteileDruckverlustWährendDimensionierung =
          fließweg.GetBauteileDruckverlust();
      }
      
      // Always holds and leaves the backtrack predicate untouched.
      return true;
    }
  }
}
