/*
 * Provides the draw-off results row and the collection that groups such rows. The row adds nothing
 * to the drinking-water base row except its collection factory. That factory casts every given row
 * to this type and wraps the sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle
{
    /// <summary>
    /// Results-table row for a section of a draw-off flow path, in the operating case that the flow
    /// path picks for its pressure-loss calculation.
    /// </summary>
    public class EntnahmeTeilstreckeErgebnisViewModel : TrinkwasserTeilstreckeErgebnisViewModel
    {
        public EntnahmeTeilstreckeErgebnisViewModel(FluidTeilstrecke teilstrecke, ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten,
                                                    TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
            : base(teilstrecke, betriebsFallDaten, teilstreckenBauteilViewModelFactory)
        {
        }

        /// <summary>
        /// Cast is lazy, but the collection constructor enumerates it at once. A row of another
        /// type therefore throws InvalidCastException here.
        /// </summary>
        public override ITeilstreckeErgebnisViewModelCollection ErzeugeErgebnisViewModelCollection(IEnumerable<TeilstreckeErgebnisViewModel> viewModels)
            => new EntnahmeTeilstreckeErgebnisViewModelCollection(viewModels.Cast<EntnahmeTeilstreckeErgebnisViewModel>());
    }

    public class EntnahmeTeilstreckeErgebnisViewModelCollection : ITeilstreckeErgebnisViewModelCollection
    {
        public EntnahmeTeilstreckeErgebnisViewModelCollection(IEnumerable<EntnahmeTeilstreckeErgebnisViewModel> viewModels)
        {
            // ToArray takes a snapshot, so later changes to the source sequence do not reach
            // TeilstreckenViewModels.
            TeilstreckenViewModels = viewModels.ToArray();
        }

        public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }
    }
}
