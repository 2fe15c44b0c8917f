/*
 * Wraps the result of a cold-water flow-divider analysis for display. The constructor builds
 * result view models for the ring line's pipe sections in the design operating case and collects
 * all their zeta values into one array. The tooltip for zeta values is hidden when that array is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PwcStrömungsteilerAnalyse
{
    public class PwcStrömungsteilerAnalyseResultViewModel : IZetaWertItemsViewModel
    {
        public PwcStrömungsteilerAnalyseResultViewModel(
            PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult)
        {
            PwcStrömungsteilerAnalyseResult = pwcStrömungsteilerAnalyseResult;
            // Uses fresh default table dependencies; the out factory is not used afterwards.
            var pwcCollection = TeilstreckeErgebnisViewModelCollectionFactory
                .TryCreateTeilstreckeErgebnisViewModelCollection(
                    pwcStrömungsteilerAnalyseResult.Ringleitung.Teilstrecken,
                    BetriebsFall.Auslegung, new TeilstreckenTabellenDependencies(),
                    out ITeilstreckeErgebnisViewModelCollectionFactory pwcFactory);

            // Cast throws if any section view model is not a hydraulic result view model; ToArray
            // evaluates the zeta values once at construction.
            Zetawerte = pwcCollection.TeilstreckenViewModels
                .Cast<HydraulikTeilstreckeErgebnisViewModel>()
                .SelectMany(z => z.Zetawerte).ToArray();
        }

        public PwcStrömungsteilerAnalyseResult PwcStrömungsteilerAnalyseResult { get; }

        public IEnumerable<ZetawertItem> Zetawerte { get; }

        /// <summary>
        /// Collapsed when there are no zeta values, visible otherwise.
        /// </summary>
        public Visibility ZetawertToolTipVisibility
        {
            get
            {
                if (!Zetawerte.Any())
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
    }
}
