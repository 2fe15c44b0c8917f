/*
 * Shows a PumpStation in the property grid. The `new` Model gives typed access to the pump
 * station, and the one required input, the usable volume, is clamped before it is written to the
 * model's Merkmale.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;
using Geom = Talrovel.Common.Domaintypes.Geometrie;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

internal class PumpStationEditorViewModel : AbwasserHebeAnlageEditorViewModelBase
{
    public new PumpStation Model => (PumpStation)base.Model;

    [Display(Name = nameof(Resources.PumpStationEditorViewModel_NutzvolumenInLtr_Nutzvolumen),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 20)]
    [IstEingabeErforderlich]
    public Geom.Volumen? NutzvolumenInLtr
    {
        get => Model.Merkmale.Nutzvolumen;
        set
        {
            // Clamps the input to the range 0.1 L to 1000 m³. For example, 0.05 L is stored as 0.1
            // L and 1500 m³ is stored as 1000 m³. Values inside the range are stored unchanged.
            Model.Merkmale.Nutzvolumen = value switch
            {
                _ when value < Geom.Volumen.FromLtr(0.1) => Geom.Volumen.FromLtr(0.1),
                _ when value > Geom.Volumen.FromM3(1000) => Geom.Volumen.FromM3(1000),
                _ => value
            };
            OnSetProperty(nameof(NutzvolumenInLtr));
        }
    }
}
