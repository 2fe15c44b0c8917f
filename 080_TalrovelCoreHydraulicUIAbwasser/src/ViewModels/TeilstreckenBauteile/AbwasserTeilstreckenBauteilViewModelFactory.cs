/*
 * Supplies parts view models for Abwasser sections: the material repository goes to the base
 * factory, and the creation hook returns a plain TeilstreckenBauteilViewModel.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;

/// <summary>
/// Erzeugt die Bauteil-ViewModels für Abwasser-Teilstrecken
/// </summary>
public class AbwasserTeilstreckenBauteilViewModelFactory : TeilstreckenBauteilViewModelFactory
{
    public AbwasserTeilstreckenBauteilViewModelFactory(IMaterialRepository materialRepository) : base(materialRepository)
    {
    }

    protected override TeilstreckenBauteilViewModel CreateTeilstreckenBauteilViewModel()
    {
        // A plain base-type view model, with no Abwasser-specific fields or subclass.
        return new TeilstreckenBauteilViewModel();
    }
}
