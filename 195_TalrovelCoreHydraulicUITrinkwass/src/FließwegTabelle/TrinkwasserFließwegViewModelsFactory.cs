/*
 * Turns a drinking-water design result into table view models. For a whole result, it walks each
 * pressure stage and builds view models for draw-off paths, circulation circuits and flushing
 * paths. It then reorders them to follow the stage's own path list. It can also build a view model
 * for one path sequence, found by its runtime type. Sections that stand alone are shown as rows,
 * filtered by the medium of the first section. The public methods return null when the result is
 * not a TrinkwasserAuslegungsErgebnis.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
#nullable enable


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    public class TrinkwasserFließwegViewModelsFactory : IFließwegViewModelCollectionFactory
    {
        /// <summary>
        /// Passed into every path and section view model this factory creates.
        /// </summary>
        private readonly TrinkwasserTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;
        private readonly IMaterialRepository _materialRepository;

        public TrinkwasserFließwegViewModelsFactory(
            TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            IMaterialRepository materialRepository)
        {
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            _materialRepository = materialRepository;
        }

        public IEnumerable<TrinkwasserTeilstreckenFolgeViewModel> ErzeugeFließwegeViewModels(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, IRaumRepository raumRepository)
        {
            // Collects results across all pressure stages, in stage order.
            var fließwegViewModels = new List<TrinkwasserTeilstreckenFolgeViewModel>();
            foreach (var druckstufe in auslegungsErgebnis.Druckstufen)
            {
                var fließwegViewModelsProDruckstufe = new List<TrinkwasserTeilstreckenFolgeViewModel>();

                // Only paths in the stage's own path list that are IPwcPwhEntnahmeFließweg become
                // draw-off view models here.
                var entnahmeFließwegErgebnisViewModels = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                    .Select(f => new EntnahmeFließwegErgebnisViewModel(f, _teilstreckenBauteilViewModelFactory, _materialRepository, raumRepository));
                fließwegViewModelsProDruckstufe.AddRange(entnahmeFließwegErgebnisViewModels);

                // Pairs each circuit with the plant that owns it, and gives each circuit the
                // stage's ring lines.
                var zirkulationsKreisErgebnisViews = druckstufe.ZirkulationsAnlagen
                    .SelectMany(za => za.ZirkulationsKreise,
                        (za, zk) => new ZirkulationsKreisErgebnisViewModel(zk, za, druckstufe.Ringleitungen, _teilstreckenBauteilViewModelFactory, raumRepository, _materialRepository));

                fließwegViewModelsProDruckstufe.AddRange(zirkulationsKreisErgebnisViews);

                // Flushing paths reuse the draw-off view model type.
                var spülAnlageErgebnisViewModels = druckstufe.SpülAnlagen
                    .SelectMany(
                        sa => sa.SpülFließwege,
                        (sa, sf) =>
                            new EntnahmeFließwegErgebnisViewModel(sf, _teilstreckenBauteilViewModelFactory, _materialRepository, raumRepository));
                fließwegViewModelsProDruckstufe.AddRange(spülAnlageErgebnisViewModels);

                // Output order follows druckstufe.Fließwege, not the grouping above. Example: if
                // the stage lists [circuit Z1, draw-off E1], the temporary list is [E1, Z1] and
                // the output is [Z1, E1]. Each listed path needs exactly one view model with its
                // id, or Single throws. View models whose id is not in the list are dropped.
                fließwegViewModels.AddRange(
                    druckstufe.Fließwege.Select(fw => fließwegViewModelsProDruckstufe.Single(vm => vm.FließwegId == fw.FließwegId)));
            }

            return fließwegViewModels;
        }

        /// <summary>
        /// Chooses the view model by runtime type. A circuit needs its owning plant, which is
        /// searched across all plants of the result. It returns null if no plant contains the
        /// circuit, and SingleOrDefault throws if more than one does. The ring lines come from the
        /// stage of the circuit's return path. A type matching no branch throws
        /// NotImplementedException.
        /// </summary>
        private TrinkwasserTeilstreckenFolgeViewModel? TryErzeugeFließwegeViewModel(ITeilstreckenFolge teilstreckenFolge, ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, IRaumRepository raumRepository)
        {
            if (teilstreckenFolge is IPwcPwhEntnahmeFließweg entnahmeFließweg)
            {
                return new EntnahmeFließwegErgebnisViewModel(entnahmeFließweg, _teilstreckenBauteilViewModelFactory, _materialRepository, raumRepository);
            }

            if (teilstreckenFolge is ITrinkwasserZirkulationsKreis zirkulationsKreis)
            {
                var zirkulationsAnlage = auslegungsErgebnis.ZirkulationsAnlagen.Cast<ITrinkwasserZirkulationsAnlage>()
                    .SingleOrDefault(za => za.ZirkulationsKreise.Contains(zirkulationsKreis));
                if (zirkulationsAnlage == null)
                {
                    return null;
                }

                return new ZirkulationsKreisErgebnisViewModel(zirkulationsKreis, zirkulationsAnlage, zirkulationsKreis.RücklaufFließweg.Druckstufe.Ringleitungen, _teilstreckenBauteilViewModelFactory, raumRepository, _materialRepository);
            }

            if (teilstreckenFolge is ISpülAnlagenFließweg spülAnlagenFließweg)
            {
                return new EntnahmeFließwegErgebnisViewModel(spülAnlagenFließweg, _teilstreckenBauteilViewModelFactory, _materialRepository, raumRepository);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Every section is cast to FluidTeilstrecke. Cast is lazy, so a wrong type throws when the
        /// sequence is materialised below.
        /// </summary>
        public IEnumerable<TeilstreckeErgebnisViewModel> TryCreateViewModelsFürAlleinStehendeTeilstrecken(IAuslegungsErgebnis auslegungsErgebnis, IEnumerable<Teilstrecke> teilstrecken,
            TeilstreckenTabellenDependencies dependencies)
        {
            if (auslegungsErgebnis is TrinkwasserAuslegungsErgebnis)
            {
                return ErzeugeViewModelsFürAlleinStehendeTeilstrecken(teilstrecken.Cast<FluidTeilstrecke>());
            }

            return null;
        }

        private IEnumerable<TrinkwasserTeilstreckeErgebnisViewModel> ErzeugeViewModelsFürAlleinStehendeTeilstrecken(IEnumerable<FluidTeilstrecke> teilstrecken)
        {
            // Materialising lets the first element and the filter read the same items, without
            // enumerating the source twice.
            var trinkwasserTeilstrecken = teilstrecken as FluidTeilstrecke[] ?? teilstrecken.ToArray();
            // The medium of the first section is the reference for filtering all sections, the
            // first one included.
            var ersteTeilstrecke = trinkwasserTeilstrecken.FirstOrDefault();
            if (ersteTeilstrecke == null)
            {
                return Enumerable.Empty<TrinkwasserTeilstreckeErgebnisViewModel>();
            }

            // Lazy: each enumeration of the returned sequence runs TryErzeugeViewModel again and
            // creates new view model instances.
            return trinkwasserTeilstrecken.Select(ts => TryErzeugeViewModel(ts, ersteTeilstrecke.Medium)).Where(vm => vm != null);
        }

        private TrinkwasserTeilstreckeErgebnisViewModel? TryErzeugeViewModel(FluidTeilstrecke teilstrecke, Medium medium)
        {
            // With a reference medium other than PWH, PWH sections are
            // excluded; sections of media not listed below still pass.
            if (medium != Medium.PWH && teilstrecke.Medium == Medium.PWH)
            {
                return null;
            }

            if (medium == Medium.PWH && teilstrecke.Medium != Medium.PWH)
            {
                return null;
            }

            // Example: with reference PWH_C and sections [PWH_C, PWH, PWC], the first check drops
            // PWH and this check drops PWC, so only PWH_C remains.
            if (medium == Medium.PWH_C && teilstrecke.Medium != Medium.PWH_C)
            {
                return null;
            }

            if (medium == Medium.PWC && teilstrecke.Medium != Medium.PWC)
            {
                return null;
            }

            if (medium == Medium.KaltwasserZirkulation && teilstrecke.Medium != Medium.KaltwasserZirkulation)
            {
                return null;
            }

            TrinkwasserTeilstreckeErgebnisViewModel viewModel;
            // PWH sections show the draw-off operating case, PWH_C sections
            // the hot-water circulation case; both use the circulation-circuit row type.
            if (teilstrecke.Medium == Medium.PWH)
            {
                viewModel = new ZirkulationsKreisTeilstreckeErgebnisViewModel(
                    teilstrecke, 
                    teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Entnahme),
                    _teilstreckenBauteilViewModelFactory);
            }
            else if (teilstrecke.Medium == Medium.PWH_C)
            {
                viewModel = new ZirkulationsKreisTeilstreckeErgebnisViewModel(
                    teilstrecke, 
                    teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation),
                    _teilstreckenBauteilViewModelFactory);
            }
            else
            {
                // All other media get a draw-off row built from the section's own design case.
                viewModel = new EntnahmeTeilstreckeErgebnisViewModel(teilstrecke, teilstrecke.AuslegungsFall, _teilstreckenBauteilViewModelFactory);
            }

            return viewModel;
        }

        /// <summary>
        /// Builds every path view model of the result at once, wrapped in a collection.
        /// </summary>
        public IFließwegViewModelCollection TryCreateViewModelCollection(IAuslegungsErgebnis auslegungsErgebnis, TeilstreckenTabellenDependencies dependencies,
            IRaumRepository raumRepository)
        {
            if (auslegungsErgebnis is TrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis)
            {
                return new TrinkwasserFließwegViewModelCollection(ErzeugeFließwegeViewModels(trinkwasserAuslegungsErgebnis, raumRepository));
            }

            return null;
        }

        /// <summary>
        /// Only circulation circuits and IEntnahmeFließweg sequences are handled. Everything else
        /// returns null, and so does a circuit with no owning plant.
        /// </summary>
        public TeilstreckenFolgeViewModel TryCreateViewModel(ITeilstreckenFolge teilstreckenFolge, IAuslegungsErgebnis auslegungsErgebnis,
            TeilstreckenTabellenDependencies dependencies,
            IRaumRepository raumRepository)
        {
            if (auslegungsErgebnis is TrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis)
            {
                if (teilstreckenFolge is ITrinkwasserZirkulationsKreis || teilstreckenFolge is IEntnahmeFließweg)
                {
                    return TryErzeugeFließwegeViewModel(teilstreckenFolge, trinkwasserAuslegungsErgebnis, raumRepository);
                }
            }

            return null;
        }
    }
}
