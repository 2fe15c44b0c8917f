/*
 * A pressure drainage variant of the fluid parts view model factory that adds no behaviour. It is
 * a separate type because the pressure drainage table factory and view model take it by exact
 * type.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;

/// <summary>
/// Erzeugt die Bauteil-ViewModels für Druckentwässerungs-Teilstrecken
/// </summary>
public class DruckentwässerungsTeilstreckenBauteilViewModelFactory : FluidTeilstreckenBauteilViewModelFactory
{
    /// <summary>
    /// Only passes the material repository to the fluid base factory.
    /// </summary>
    public DruckentwässerungsTeilstreckenBauteilViewModelFactory(IMaterialRepository materialRepository) : base(materialRepository)
    {
    }
}
