/*
 * Presents a terminal heating flow path in the flow-path table. The constructor hands the
 * segments, medium, id, sequence number and pressure loss to the base with no network number, and
 * keeps the component view-model factory. SetTeilstreckenErgebnisViewModels later uses that
 * factory to turn each segment into a result row. Every summed or available pressure-loss property
 * overridden here returns DruckVerlust.Zero, whatever the segments are.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    public class EndständigerHeizungsFließwegViewModel : HeizungsFließwegViewModel
    {
        private readonly HeizungsTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;

        /// <summary>
        /// The base receives null for the network number, so NetzNummer is always null for this
        /// type.
        /// </summary>
        public EndständigerHeizungsFließwegViewModel(HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory, IEnumerable<FluidTeilstrecke> teilstrecken, Medium medium, string fließwegId, int laufendeNummer, DruckVerlust druckverlust, IRaumRepository raumRepository)
            : base(teilstrecken, medium, fließwegId, laufendeNummer, druckverlust, null, raumRepository)
        {
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
        }

        /// <summary>
        /// Replaces the empty array that the base constructor sets, so until a caller runs this the
        /// path shows no segment rows. The factory that creates these objects does not call it.
        /// </summary>
        public override void SetTeilstreckenErgebnisViewModels()
        {
            // ToArray builds the rows once, so repeated reads of TeilstreckenViewModels return the
            // same instances in segment order.
            TeilstreckenViewModels = Teilstrecken.Select(
                teilstrecke => new HeizungsTeilstreckeErgebnisViewModel(teilstrecke,
                    _teilstreckenBauteilViewModelFactory)).ToArray();
        }

        /// <summary>
        /// This and the following overrides report zero instead of a computed sum. The table
        /// therefore shows zero for the consumer, fitting, balancing, friction and
        /// residual-pressure values of a terminal path.
        /// </summary>
        public override DruckVerlust? SummeDruckVerlustHeizungsVerbraucher => DruckVerlust.Zero;

        public override DruckVerlust? SummeDruckverlustWärmeMengenZähler => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustMischer => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustHeizungsFilter => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustThermostatVentil => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustRücklaufVerschraubung => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustRegelOrgane => DruckVerlust.Zero;
        public override DruckVerlust? DruckverlustStrangRegulierVentile => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustEinbauteile => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustAllerEinbauteile => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustOhneRegelorgane => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustAbgleich => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustAusRohrreibung => DruckVerlust.Zero;
        public override DruckVerlust? SummeDruckverlustAusEinzelwiderständenMitZetawert => DruckVerlust.Zero;
        public override DruckVerlust VerfügbaresRohrreibungsgefälle => DruckVerlust.Zero;
        public override DruckVerlust? Restdruck => DruckVerlust.Zero;
        public override DruckVerlust? VerfügbarerDruckVerlust => DruckVerlust.Zero;
    }
}
