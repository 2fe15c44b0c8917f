/*
 * Creates result row collections for the heating and cooling operation cases and returns null for
 * every other case. Each section is cast to FluidTeilstrecke and wrapped in a
 * HeizungsTeilstreckeErgebnisViewModel. All rows share the one bauteil factory given to the
 * constructor.
 */
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle
{
    public class HeizungsTeilstreckeErgebnisViewModelCollectionFactory : ITeilstreckeErgebnisViewModelCollectionFactory
    {
        private readonly HeizungsTeilstreckenBauteilViewModelFactory _bauteilViewModelFactory;

        public HeizungsTeilstreckeErgebnisViewModelCollectionFactory(HeizungsTeilstreckenBauteilViewModelFactory bauteilViewModelFactory)
        {
            _bauteilViewModelFactory = bauteilViewModelFactory;
        }

        public ITeilstreckeErgebnisViewModelCollection TryCreateViewModelCollection(IEnumerable<Teilstrecke> teilstrecken, BetriebsFall betriebsFall, TeilstreckenTabellenDependencies dependencies)
        {
            // Heizung and Kälte share one branch, so cooling sections use the same heating row
            // type.
            switch (betriebsFall)
            {
                case BetriebsFall.Heizung:
                case BetriebsFall.Kälte:
                    // The collection constructor enumerates this Select at once. A section that is
                    // not a FluidTeilstrecke therefore throws InvalidCastException during this
                    // call, not later.
                    return new HeizungsTeilstreckeErgebnisViewModelCollection(teilstrecken.Select(
                        ts => new HeizungsTeilstreckeErgebnisViewModel((FluidTeilstrecke)ts, _bauteilViewModelFactory)));
                default:
                    return null;
            }

        }

        public TeilstreckenBauteileViewModel CreateTeilstreckenBauteileViewModel(TeilstreckeErgebnisViewModel viewModel)
        {
            // The as-cast yields null when the row is not a HydraulikTeilstreckeErgebnisViewModel.
            // The second constructor argument is always null here.
            return new TeilstreckenBauteileMitDruckverlustViewModel(viewModel as HydraulikTeilstreckeErgebnisViewModel, null);
        }
    }
}
