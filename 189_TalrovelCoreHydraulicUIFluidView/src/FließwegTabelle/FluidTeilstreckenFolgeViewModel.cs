/*
 * Specialises the common flow-path segment sequence for fluid networks. It keeps the base class's
 * data and only re-exposes its segments and segment view models with fluid-specific element types.
 * Derived classes must supply the sums of fitting losses, friction losses and single-resistance
 * losses. The flow used for pressure losses comes from the design case by default, and derived
 * classes can override that choice.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;



namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle
{
    [DebuggerDisplay("{LaufendeNummer} ({FließwegId})")]
    public abstract class FluidTeilstreckenFolgeViewModel : TeilstreckenFolgeViewModel
    {
        protected FluidTeilstreckenFolgeViewModel(IEnumerable<FluidTeilstrecke> teilstrecken, string fließwegId, int laufendeNummer, Medium medium, IRaumRepository raumRepository)
            : base(teilstrecken, fließwegId, laufendeNummer, medium, raumRepository)
        {
        }


        /// <summary>
        /// Each read casts the base segments and copies them into a new array, so a base element
        /// that is not a FluidTeilstrecke makes the cast throw.
        /// </summary>
        public new IEnumerable<FluidTeilstrecke> Teilstrecken => base.Teilstrecken.Cast<FluidTeilstrecke>().ToArray();

        public new IEnumerable<HydraulikTeilstreckeErgebnisViewModel> TeilstreckenViewModels
        {
            // The getter also casts and copies on each read, so callers get a snapshot rather than
            // a live view.
            get => base.TeilstreckenViewModels.Cast<HydraulikTeilstreckeErgebnisViewModel>().ToArray();
            set
            {
                base.TeilstreckenViewModels = value;
                // Change notification is raised under this property's name after the base
                // collection is replaced.
                OnPropertyChanged(nameof (TeilstreckenViewModels));
            }
        }
        public abstract DruckVerlust? ApparateDruckverluste { get; }
        public abstract DruckVerlust? SummeDruckverlustAusRohrreibungUndEinzelwiderständen { get; }
        public abstract DruckVerlust? SummeDruckverlustAusRohrreibung { get; }
        public abstract DruckVerlust? SummeDruckverlustAusEinzelwiderständenMitZetawert { get; }

        public virtual Volumenstrom GetVolumenstromFürDruckVerluste(Teilstrecke teilstrecke)
        {
            // Relies on the design case having hydraulic data with a flow value, and fails
            // otherwise.
            return teilstrecke.AuslegungsFall.TryGetHydraulikDaten().Volumenstrom.Value;
        }
    }
}
