/*
 * Heating-side bauteil view model factory that only passes the material repository to the Fluid
 * base factory and adds no behaviour of its own.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile
{
    public class HeizungsTeilstreckenBauteilViewModelFactory : FluidTeilstreckenBauteilViewModelFactory
    {
        public HeizungsTeilstreckenBauteilViewModelFactory(IMaterialRepository materialRepository) : base(materialRepository)
        {
        }
    }
}
