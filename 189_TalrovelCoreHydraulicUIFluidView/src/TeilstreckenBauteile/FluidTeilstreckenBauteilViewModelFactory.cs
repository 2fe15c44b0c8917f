/*
 * Makes the base factory create FluidTeilstreckenBauteilViewModel objects, the type that
 * HydraulikTeilstreckeErgebnisViewModel casts its components to.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile
{
    public abstract class FluidTeilstreckenBauteilViewModelFactory : TeilstreckenBauteilViewModelFactory
    {
        protected FluidTeilstreckenBauteilViewModelFactory(IMaterialRepository materialRepository)
            :base(materialRepository)
        {
        }

        protected override TeilstreckenBauteilViewModel CreateTeilstreckenBauteilViewModel()
        {
            return new FluidTeilstreckenBauteilViewModel();
        }
    }
}
