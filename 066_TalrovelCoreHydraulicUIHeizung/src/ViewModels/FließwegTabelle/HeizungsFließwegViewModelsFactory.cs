/*
 * Builds heating flow-path view models from a heating design result. The public entry points check
 * that the result is a HeizungsAuslegungsErgebnis and return null otherwise. Matching results are
 * walked system by system: one HydraulischerKreisViewModel per circulation circuit of each
 * hydraulic network, then one EndständigerHeizungsFließwegViewModel per terminal flow path. An
 * optional segment sequence narrows the walk to entries with the same Id, which TryCreateViewModel
 * relies on to build a single view model. The component factory is handed to every view model
 * built, and the material repository only to circuit view models.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    public class HeizungsFließwegViewModelsFactory : IFließwegViewModelCollectionFactory
    {
        private readonly HeizungsTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;
        private readonly IMaterialRepository _materialRepository;

        public HeizungsFließwegViewModelsFactory(HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory, IMaterialRepository materialRepository)
        {
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            _materialRepository = materialRepository;
        }

        /// <summary>
        /// Passing null as the sequence filter keeps every circuit and terminal path of every
        /// distribution system.
        /// </summary>
        public IEnumerable<HeizungsFließwegViewModel> ErzeugeFließwegeViewModels(IHeizungsAuslegungsErgebnis auslegungsErgebnis, IRaumRepository raumRepository)
        {
            return ErzeugeFließwegeViewModels(auslegungsErgebnis, null, raumRepository);
        }

        private IEnumerable<HeizungsFließwegViewModel> ErzeugeFließwegeViewModels(IHeizungsAuslegungsErgebnis auslegungsErgebnis, ITeilstreckenFolge teilstreckenFolge, IRaumRepository raumRepository)
        {
            var fließwegViewModels = new List<HeizungsFließwegViewModel>();
            // Results are concatenated in system order, and each system contributes its circuits
            // before its terminal paths.
            foreach (var thermischesVerteilsystem in auslegungsErgebnis.ThermischeVerteilsysteme)
            {
                fließwegViewModels.AddRange(ErzeugeFließwegeViewModels(thermischesVerteilsystem, auslegungsErgebnis, teilstreckenFolge, raumRepository));
            }

            return fließwegViewModels;
        }

        private IEnumerable<HeizungsFließwegViewModel> ErzeugeFließwegeViewModels(IThermischesVerteilsystem verteilsystem, IHeizungsAuslegungsErgebnis auslegungsErgebnis, ITeilstreckenFolge teilstreckenFolge, IRaumRepository raumRepository)
        {
            var fließwegViewModels = new List<HeizungsFließwegViewModel>();
            foreach (var hydraulischesNetz in verteilsystem.HydraulischeNetze)
            {
                // Cast throws InvalidCastException if a circulation circuit is not an
                // IHydraulischerKreis.
                foreach (var hydraulischerKreis in hydraulischesNetz.ZirkulationsKreise.Cast<IHydraulischerKreis>())
                {
                    // With a filter, only entries whose Id equals the sequence's Id are built; a
                    // circuit and a terminal path with the same Id would both match.
                    if (teilstreckenFolge is null || teilstreckenFolge.Id == hydraulischerKreis.Id)
                    {
                        // The transfer section is computed from the design result for this circuit
                        // and passed into its view model together with the network's sequence
                        // number and pump.
                        var übergabeAbschnittViewModel = CreateÜbergabeAbschnitt(auslegungsErgebnis, hydraulischerKreis, raumRepository);

                        fließwegViewModels.Add(new HydraulischerKreisViewModel(hydraulischesNetz.LaufendeNummer, hydraulischerKreis, _teilstreckenBauteilViewModelFactory,
                                                    hydraulischesNetz.Pumpe, übergabeAbschnittViewModel, raumRepository: raumRepository,
                                                    _materialRepository));
                    }
                }
            }

            foreach (var endständigeFließweg in verteilsystem.EndständigeFließwege)
            {
                if (teilstreckenFolge is null || teilstreckenFolge.Id == endständigeFließweg.Id)
                {
                    // Terminal paths get zero as their pressure loss. The created view model has
                    // no segment rows until SetTeilstreckenErgebnisViewModels is called on it.
                    fließwegViewModels.Add(new EndständigerHeizungsFließwegViewModel(_teilstreckenBauteilViewModelFactory, endständigeFließweg.Teilstrecken, endständigeFließweg.Medium, endständigeFließweg.FließwegId, endständigeFließweg.LaufendeNummer, DruckVerlust.Zero, raumRepository));
                }
            }

            return fließwegViewModels;
        }

        public HydraulischerAbschnittViewModel CreateÜbergabeAbschnitt(IHeizungsAuslegungsErgebnis auslegungsErgebnis, IHydraulischerKreis hydraulischerKreis, IRaumRepository raumRepository)
        {
            var übergabeAbschnittTeilstrecken = auslegungsErgebnis.GetÜbergabeAbschnittTeilstrecken(hydraulischerKreis);
            // The medium is taken from the circuit's last segment, so a circuit with no segments
            // makes Last throw InvalidOperationException. The transfer circuit pressure loss is
            // passed for both pressure-loss arguments.
            var hydraulischeTeilstrecke = new HydraulischerAbschnittViewModel(übergabeAbschnittTeilstrecken.Teilstrecken,
                    hydraulischerKreis.Teilstrecken.Last().Medium, hydraulischerKreis.Id, hydraulischerKreis.LaufendeNummer,
                    übergabeAbschnittTeilstrecken.ÜbergabekreisDruckverlust, übergabeAbschnittTeilstrecken.ÜbergabekreisDruckverlust, raumRepository: raumRepository);
            return hydraulischeTeilstrecke;
        }

        /// <summary>
        /// Returns null for any result other than a HeizungsAuslegungsErgebnis.
        /// </summary>
        public IEnumerable<TeilstreckeErgebnisViewModel> TryCreateViewModelsFürAlleinStehendeTeilstrecken(
        IAuslegungsErgebnis auslegungsErgebnis,
        IEnumerable<Hydraulic.Teilstrecken.Teilstrecke> teilstrecken,
        TeilstreckenTabellenDependencies dependencies)
        {
            switch (auslegungsErgebnis)
            {
                case HeizungsAuslegungsErgebnis _:
                    // Cast is lazy, so a segment that is not a FluidTeilstrecke throws
                    // InvalidCastException only when the rows are enumerated.
                    return ErzeugeViewModelsFürAlleinStehendeTeilstrecken(teilstrecken.Cast<FluidTeilstrecke>());
                default:
                    return null;
            }
        }

        private IEnumerable<HeizungsTeilstreckeErgebnisViewModel> ErzeugeViewModelsFürAlleinStehendeTeilstrecken(IEnumerable<FluidTeilstrecke> teilstrecken)
        {
            // Select is deferred, so each enumeration of the returned sequence creates new row
            // view models.
            return teilstrecken.Select(
                ts => new HeizungsTeilstreckeErgebnisViewModel(ts,
                    _teilstreckenBauteilViewModelFactory));
        }

        public IFließwegViewModelCollection TryCreateViewModelCollection(
            IAuslegungsErgebnis auslegungsErgebnis,
            TeilstreckenTabellenDependencies dependencies,
            IRaumRepository raumRepository)
        {
            switch (auslegungsErgebnis)
            {
                case HeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis:
                    // The list is built eagerly here, so the collection holds fixed instances.
                    return new HeizungsFließwegViewModelCollection(ErzeugeFließwegeViewModels(heizungsAuslegungsErgebnis, raumRepository));
                default:
                    return null;
            }
        }

        public TeilstreckenFolgeViewModel TryCreateViewModel(
            ITeilstreckenFolge teilstreckenFolge,
            IAuslegungsErgebnis auslegungsErgebnis,
            TeilstreckenTabellenDependencies dependencies,
            IRaumRepository raumRepository)
        {
            switch (auslegungsErgebnis)
            {
                case HeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis:
                    // Only circuits and heating flow paths are handled. Any other sequence kind,
                    // like any non-heating result, breaks out and yields null.
                    switch (teilstreckenFolge)
                    {
                        case IHydraulischerKreis _:
                        case IHeizungsFließweg _:
                            // Single requires exactly one match across all systems. It throws when
                            // no entry carries this Id, and also when several do, for example a
                            // circuit and a terminal path sharing the Id.
                            return ErzeugeFließwegeViewModels(heizungsAuslegungsErgebnis, teilstreckenFolge, raumRepository).Single();
                    }

                    break;
            }

            return null;
        }
    }
}
