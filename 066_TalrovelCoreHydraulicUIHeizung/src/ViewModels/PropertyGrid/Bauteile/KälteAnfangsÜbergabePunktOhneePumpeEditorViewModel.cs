using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

/// <summary>
/// Cold handover point without pump; same hidden limits and unchecked flow temperature as the
/// pumped variant.
/// </summary>
public class KälteAnfangsÜbergabePunktOhnePumpeEditorViewModel : ThermischerErzeugerEditorViewModel
{
    /// <summary>
    /// Overridden empty so the flow temperature is not checked against the return temperature.
    /// </summary>
    protected override void OnVorlaufTemperaturChanged()
    {
        // In the production environment this viewmodel should be used as a switch. We want to provide the option that VT is <= RT.
        // The engine does not support this and will drop the entire property nest and will restore the previous status quo after any engine interaction.
        // In order to benefit from the switch, we need to keep it open and not engine-validated. It will try to validate with every change, but it will forever fail 
        // until Engineer sets it anew when it will succeed.
        // This, however, removes Elm's ability to enforce some guaranteed constraints. 
    }

    /// <summary>
    /// Hidden from the grid together with the safety temperature limit below.
    /// </summary>
    [Display(Name = "")]
    [ReadOnly(true)]
    [Browsable(false)]
    public override Temperatur? MaximumTemperaturreglerCurrentValue { get; set; }

    [Display(Name = "")]
    [ReadOnly(true)]
    [Browsable(false)]
    public override Temperatur? SicherheitsTemperaturBegrenzungCurrentValue { get; set; }
}
