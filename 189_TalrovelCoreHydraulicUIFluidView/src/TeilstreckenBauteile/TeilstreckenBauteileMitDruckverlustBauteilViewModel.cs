/*
 * Adds a pressure-loss value to a component row of a pipe section.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile
{
    public class TeilstreckenBauteileMitDruckverlustBauteilViewModel : TeilstreckenBauteileBauteilViewModel
    {
        public DruckVerlust Druckverlust { get; set; }
    }
}
