/*
 * Adds no members to the heating partial-route sequence view model. Its constructor forwards the
 * partial routes, medium, flow-path id, running number, pump pressure and room repository to the
 * base, which does all the computing.
 */
namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using System.Collections.Generic;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Domaintypes.Hydraulik;

    public class HydraulischerAbschnittViewModel : HeizungsTeilstreckenFolgeViewModel
    {
        public HydraulischerAbschnittViewModel(IEnumerable<FluidTeilstrecke> teilstrecken, Medium medium, string fließwegId, int laufendeNummer,
            DruckVerlust druckverlust, DruckVerlust? übergabeKreisDruckverlust, IRaumRepository raumRepository)
            : base(teilstrecken, medium, fließwegId, laufendeNummer, druckverlust, raumRepository) 
        {

        }
    }
}
