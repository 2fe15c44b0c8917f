using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
    /// <summary>
    /// The open areas (<see cref="Freifläche"/>) of the drainage-area tool and their selection, as
    /// <see cref="DachflächenSelection"/> holds the roof areas.
    /// </summary>
    public class FreiflächenSelection : EntwässerungsflächenSelection<Freifläche>
    {
    }
}
