/*
 * Exposes a fluid section's results to the UI by narrowing the base section and part view models
 * to their fluid types and exposing the fluid temperature. It also gathers each part's zeta value
 * item for a tooltip, which is shown only when at least one item exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle
{
    /// <summary>
    /// Dies ist die allgemeine Klasse für die druckverlustberechnenden Fluid-Teilstrecken und Bauteile im UI
    /// </summary>
    public abstract class FluidTeilstreckeErgebnisViewModel : TeilstreckeErgebnisViewModel
    {
        /// <summary>
        /// Filled on the first read of Zetawerte and kept afterwards, so later changes to the parts
        /// are not reflected.
        /// </summary>
        private ZetawertItem[] _zetawerte;

        /// <summary>
        /// The constructor accepts only a FluidTeilstrecke, so this cast holds for instances built
        /// through it.
        /// </summary>
        public new FluidTeilstrecke Teilstrecke => (FluidTeilstrecke)base.Teilstrecke;

        /// <summary>
        /// Cast is lazy, so a part of another type only throws once the sequence is enumerated.
        /// </summary>
        public new IEnumerable<FluidTeilstreckenBauteilViewModel> Bauteile => Enumerable.Cast<FluidTeilstreckenBauteilViewModel>(base.Bauteile);

        public Temperatur? Temperatur => Teilstrecke.FluidTemperatur;

        public Temperatur AuslegungsTemperatur => Teilstrecke.AuslegungsTemperatur.Value;

        /// <summary>
        /// ToArray never returns null, so the first computed array stays cached, even when it is
        /// empty.
        /// </summary>
        public IEnumerable<ZetawertItem> Zetawerte => _zetawerte ?? (_zetawerte = BerechneZetaWerte());

        /// <summary>
        /// Reading this computes and caches Zetawerte if that has not happened yet.
        /// </summary>
        public Visibility ZetawertToolTipVisibility => Zetawerte.Any() ? Visibility.Visible : Visibility.Collapsed;

        protected FluidTeilstreckeErgebnisViewModel(FluidTeilstrecke teilstrecke, Hydraulic.Teilstrecken.ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
          : base(teilstrecke, betriebsFallDaten, teilstreckenBauteilViewModelFactory)
        {
        }

        /// <summary>
        /// Recomputes on every call without touching the cache; parts that return null are skipped
        /// and the order of the parts is kept.
        /// </summary>
        public ZetawertItem[] BerechneZetaWerte()
        {
            return Bauteile.Select(teilstreckenBauteilViewModel =>
                new
                {
                    teilstreckenBauteilViewModel,
                    zetaWertItem = teilstreckenBauteilViewModel.CreateZetawertItem(TeilstreckenDatenDesBetriebsFalls)
                }).Where(e => e.zetaWertItem != null).Select(e => e.zetaWertItem).ToArray();
        }
    }
}
