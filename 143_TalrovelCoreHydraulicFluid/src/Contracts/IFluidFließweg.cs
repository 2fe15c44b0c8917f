/*
 * Extends a designed flow path with fluid sections, pressure figures, and a settable flag for
 * paths that cannot be dimensioned.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Contracts
{
    public interface IFluidFließweg : IAusgelegterFließweg
    {
        IEnumerable<FluidTeilstrecke> Teilstrecken { get; }
        Druck GetDruckverlustOhneRohreUndZetaWerte();
        /// <summary>
        /// This property and IstNichtDimensionierbar are settable, so implementers must accept
        /// writes from callers.
        /// </summary>
        Druck VerfügbareRohrreibungsDruckdifferenz { get; set; }
        bool IstNichtDimensionierbar { get; set; }
        Druck GetÜberschüssigenDruck();
        /// <summary>
        /// Returns, for a given section, the operating-case data that its pressure loss calculation
        /// should use.
        /// </summary>
        ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke);
    }
}
