/*
 * Builds result table rows for circulation cases. It accepts only the hot- or cold-water
 * circulation operating case and only sections that are all drinking-water sections, and returns
 * null otherwise so the caller can try another factory. Each section becomes a circulation-loop
 * row built with the section's data for that operating case and the shared component factory.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle
{
    public class ZirkulationsKreisTeilstreckeErgebnisViewModelCollectionFactory
        : ITeilstreckeErgebnisViewModelCollectionFactory
    {
        /// <summary>
        /// Passed to every row so that components are built with the drinking-water rules.
        /// </summary>
        private readonly TrinkwasserTeilstreckenBauteilViewModelFactory _bauteilViewModelFactory;

        public ZirkulationsKreisTeilstreckeErgebnisViewModelCollectionFactory(
            TrinkwasserTeilstreckenBauteilViewModelFactory bauteilViewModelFactory)
        {
            _bauteilViewModelFactory = bauteilViewModelFactory;
        }

        public ITeilstreckeErgebnisViewModelCollection TryCreateViewModelCollection(
            IEnumerable<Teilstrecke> teilstrecken,
            BetriebsFall betriebsFall,
            TeilstreckenTabellenDependencies dependencies)
        {
            // Other operating cases are declined with null instead of an exception.
            if (betriebsFall != BetriebsFall.PwhZirkulation &&
                betriebsFall != BetriebsFall.PwcZirkulation)
            {
                return null;
            }

            // Copies to an array only if the input is not one already, so the input is enumerated
            // once.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

            // A single non-drinking-water section makes the whole set unsupported.
            if (teilstreckenArray.Any(ts => !(ts is TrinkwasserTeilstrecke)))
            {
                return null;
            }

            // The dependencies argument is not passed on to the rows.
            return new ZirkulationsKreisTeilstreckeErgebnisViewModelCollection(
                teilstreckenArray.Select(ts =>
                    new ZirkulationsKreisTeilstreckeErgebnisViewModel((FluidTeilstrecke)ts,
                        ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall),
                        _bauteilViewModelFactory)));
        }

        /// <summary>
        /// The `as` cast yields null for a view model that is not a hydraulic result view model,
        /// and null is passed as the second argument.
        /// </summary>
        public TeilstreckenBauteileViewModel CreateTeilstreckenBauteileViewModel(
            TeilstreckeErgebnisViewModel viewModel)
        {
            return new TeilstreckenBauteileMitDruckverlustViewModel(
                viewModel as HydraulikTeilstreckeErgebnisViewModel,
                null);
        }
    }
}
