/*
 * Extends the pipe-section result view model with fluid temperatures and the zeta-value rows of
 * its components. The rows are built by asking each component for a ZetawertItem and dropping
 * those that return null. Zetawerte computes them on first access and reuses that array
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle
{
    public abstract class HydraulikTeilstreckeErgebnisViewModel : TeilstreckeErgebnisViewModel
    {
        private ZetawertItem[] _zetawerte;

        protected HydraulikTeilstreckeErgebnisViewModel(Teilstrecke teilstrecke, ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
            : base(teilstrecke, betriebsFallDaten, teilstreckenBauteilViewModelFactory)
        {
            // The globalizers read the temperatures through delegates, so each read sees the
            // section's current values.
            Temperatur = new TemperaturGlobalizer(() => Teilstrecke.FluidTemperatur);
            AuslegungsTemperatur = new TemperaturGlobalizer(() => Teilstrecke.AuslegungsTemperatur);
        }

        public TemperaturGlobalizer AuslegungsTemperatur { get; }

        public new IEnumerable<FluidTeilstreckenBauteilViewModel> Bauteile => base.Bauteile.Cast<FluidTeilstreckenBauteilViewModel>();

        /// <summary>
        /// Hides the base property with the fluid section type, and the cast throws if the section
        /// is of another type.
        /// </summary>
        public new Teilstrecke Teilstrecke => (Teilstrecke)base.Teilstrecke;

        public TemperaturGlobalizer Temperatur { get; }

        public IEnumerable<ZetawertItem> Zetawerte => _zetawerte ?? (_zetawerte = BerechneZetaWerte());

        /// <summary>
        /// Reading it triggers the zeta computation if that has not run yet.
        /// </summary>
        public Visibility ZetawertToolTipVisibility => Zetawerte.Any() ? Visibility.Visible : Visibility.Collapsed;

        public ZetawertItem[] BerechneZetaWerte() => Bauteile
            .Select(teilstreckenBauteilViewModel => new {teilstreckenBauteilViewModel, zetaWertItem = teilstreckenBauteilViewModel.CreateZetawertItem(TeilstreckenDatenDesBetriebsFalls)})
            .Where(d => d.zetaWertItem != null).Select(d => d.zetaWertItem).ToArray();
    }
}
