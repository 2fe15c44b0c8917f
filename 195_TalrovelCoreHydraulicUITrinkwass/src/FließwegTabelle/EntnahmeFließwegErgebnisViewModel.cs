/*
 * Builds the result rows for a drinking-water draw-off flow path.
 * SetTeilstreckenErgebnisViewModels casts Fließweg to ITrinkwasserFließweg and wraps each of its
 * segments in an EntnahmeTeilstreckeErgebnisViewModel. Each row also gets the operating case that
 * the path chooses for that segment's pressure-loss calculation. The rows are stored in the base
 * class list, and the hiding TeilstreckenViewModels property casts them back to the result type on
 * every read.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Hydraulic.Fluid.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    public class EntnahmeFließwegErgebnisViewModel : EntnahmeFließwegViewModel, ITrinkwasserFließwegErgebnisViewModel
    {
        private readonly TrinkwasserTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;

        public EntnahmeFließwegErgebnisViewModel(
            IFluidFließweg fließweg,
            TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            IMaterialRepository materialRepository,
            IRaumRepository raumRepository)
            : base(fließweg, materialRepository, raumRepository)
        {
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
        }

        public void SetTeilstreckenErgebnisViewModels()
        {
            // The cast requires Fließweg to be an ITrinkwasserFließweg, so any other
            // IFluidFließweg throws InvalidCastException here. ToArray builds the rows once, so
            // repeated reads do not create new view models.
            TeilstreckenViewModels =
                ((ITrinkwasserFließweg)Fließweg).Teilstrecken
                    .Select(teilstrecke =>
                        new EntnahmeTeilstreckeErgebnisViewModel(
                            teilstrecke,
                            Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke),
                            _teilstreckenBauteilViewModelFactory))
                    .Cast<TrinkwasserTeilstreckeErgebnisViewModel>()
                    .ToArray();
        }

        /// <summary>
        /// Hides the base property so callers see result rows. The setter stores the sequence
        /// unchanged in the base list.
        /// </summary>
        public new IEnumerable<TrinkwasserTeilstreckeErgebnisViewModel> TeilstreckenViewModels
        {
            // Cast is lazy, so if the base list holds an item of another type, the
            // InvalidCastException only appears when a caller enumerates.
            get => base.TeilstreckenViewModels.Cast<TrinkwasserTeilstreckeErgebnisViewModel>();
            set => base.TeilstreckenViewModels = value;
        }
    }
}
