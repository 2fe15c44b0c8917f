/*
 * Base view model for one drinking-water flow path. It passes the path's id, running number and
 * medium to the section-sequence base and keeps the path for pressure-loss queries. It computes
 * the path's pressure-loss sum once, on first read, and caches it. It takes each section's volume
 * flow from the path's operating case.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;
#nullable enable


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    public abstract class TrinkwasserFließwegViewModel : TrinkwasserTeilstreckenFolgeViewModel
    {
        /// <summary>
        /// Empty until SummeDerDruckverluste is first read, then holds the computed sum.
        /// </summary>
        private Druck? _summeDerDruckverluste;

        protected TrinkwasserFließwegViewModel(
            IFluidFließweg fließweg,
            IEnumerable<FluidTeilstrecke> teilstrecken,
            IRaumRepository raumRepository)
            : base(teilstrecken, fließweg.FließwegId, fließweg.LaufendeNummer, fließweg.Medium, raumRepository)
        {
            Fließweg = fließweg;
        }

        public IFluidFließweg Fließweg { get; }

        /// <summary>
        /// The first read calls the flow path, stores the result and returns it. Later reads return
        /// the stored value without calling the path again.
        /// </summary>
        public Druck SummeDerDruckverluste =>
            (_summeDerDruckverluste ?? (_summeDerDruckverluste = Fließweg.GetDruckverlustOhneRohreUndZetaWerte())).Value;

        /// <summary>
        /// Asks the path which operating case it uses to calculate pressure loss for this section,
        /// then reads the drinking-water volume flow of that case.
        /// </summary>
        public override Volumenstrom GetVolumenstromFürDruckVerluste(Teilstrecke teilstrecke)
        {
            return Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).GetTrinkwasserDaten().Volumenstrom.Value;
        }
    }
}
