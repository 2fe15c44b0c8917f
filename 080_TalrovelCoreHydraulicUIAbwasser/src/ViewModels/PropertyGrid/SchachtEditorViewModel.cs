using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid;

/// <summary>
/// Schacht, in Form des versionneutralen ViewModels für die Verwendung im PropertyGrid
/// </summary>
internal class SchachtEditorViewModel : SchachtEditorBasisViewModel
{
    /// <summary>
    /// Ursprüngliches Model
    /// </summary>
    public new Schacht Model => (Schacht)base.Model;
    
    /// <summary>
    /// Eingangshöhe; ohne Anwenderwert wird die Ausgangshöhe verwendet
    /// </summary>
    [Display(
        Name         = nameof(Resources.EntspannungspunktEditorViewModel_HöheEingang), 
        ResourceType = typeof(Resources), 
        GroupName    = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
        Order        = 5,
        Description  = nameof(Resources.EntspannungspunktEditorViewModel_HöheEingang_Description)
    )]
    [IstEingabeOptional]
    public Länge? HöheEingangCurrentValue
    {
        // With no user value the outlet height is shown, so the getter never shows null when the
        // outlet height is set, even though nothing is stored.
        get => Model.Merkmale.Eingangshöhe ?? HöheAusgang;
        set
        {
            // Setting null clears the user value and brings back the fallback to the outlet
            // height.
            Model.Merkmale.Eingangshöhe = value;
            OnSetProperty();
        }
    }

    /// <summary>
    /// Gibt True, wenn das CurrentValue der Eigenschaft HöheEingang von Anwender gesetzt wurde. 
    /// </summary>
    public bool HöheEingangIsUserValue => Model.Merkmale.Eingangshöhe.HasValue;
}
