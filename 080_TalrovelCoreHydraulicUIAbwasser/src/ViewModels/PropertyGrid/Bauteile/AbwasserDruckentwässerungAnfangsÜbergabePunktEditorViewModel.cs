using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// PropertyGrid-ViewModel für <see cref="AbwasserDruckentwässerungAnfangsÜbergabePunkt"/>.
    /// </summary>
    internal class AbwasserDruckentwässerungAnfangsÜbergabePunktEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
    {
    }
}
