/*
 * Shows the results of a Regenspendenwechsel without offering any input. For both inlet and outlet
 * it shows the rain event, the rain intensity and the flow. Inlet values are ordered 101 to 103
 * and outlet values 111 to 113 within the results group. Every getter reads the model again, so
 * the grid always shows the model's current values and nothing is cached.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Regen = Talrovel.Common.Domaintypes.Geometrie.Regenspende;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

internal class RegenspendenwechselEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
{
    /// <summary>
    /// The cast throws InvalidCastException if Model is not a Regenspendenwechsel.
    /// </summary>
    private Regenspendenwechsel Regenspendenwechsel => (Regenspendenwechsel)Model;

    [IstErgebnisProperty]
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.RegenspendenwechselEditorViewModel_RegenereignisEingang),
        GroupName = nameof(Resources.RegenspendenwechselEditorViewModel_GroupName_Ergebnisse), Order = 101)]
    public string? RegenereignisEingang => Regenspendenwechsel.RegenereignisEingang?.ToString();

    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.RegenspendenwechselEditorViewModel_RegenspendeEingang), ResourceType = typeof(Resources),
        GroupName = nameof(Resources.RegenspendenwechselEditorViewModel_GroupName_Ergebnisse), Order = 102)]
    public Regen? RegenspendeEingang => Regenspendenwechsel.RegenspendeEingang;

    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.RegenspendenwechselEditorViewModel_VolumenstromEingang), ResourceType = typeof(Resources),
        GroupName = nameof(Resources.RegenspendenwechselEditorViewModel_GroupName_Ergebnisse), Order = 103)]
    public Volumenstrom? VolumenstromEingang =>  Regenspendenwechsel.VolumenstromEingang;

    [IstErgebnisProperty]
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.RegenspendenwechselEditorViewModel_RegenereignisAusgang),
        GroupName = nameof(Resources.RegenspendenwechselEditorViewModel_GroupName_Ergebnisse), Order = 111)]
    public string? RegenereignisAusgang => Regenspendenwechsel.RegenereignisAusgang?.ToString();

    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.RegenspendenwechselEditorViewModel_RegenspendeAusgang), ResourceType = typeof(Resources),
        GroupName = nameof(Resources.RegenspendenwechselEditorViewModel_GroupName_Ergebnisse), Order = 112)]
    public Regen? RegenspendeAusgang => Regenspendenwechsel.RegenspendeAusgang;

    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.RegenspendenwechselEditorViewModel_VolumenstromAusgang), ResourceType = typeof(Resources),
        GroupName = nameof(Resources.RegenspendenwechselEditorViewModel_GroupName_Ergebnisse), Order = 113)]
    public Volumenstrom? VolumenstromAusgang =>  Regenspendenwechsel.VolumenstromAusgang;
}
