/*
 * Specializes the thermal exchanger editor for a cooling exchanger, re-typing Model and computing
 * the secondary-side pressure loss row. The loss comes from DruckverlustUtils.TryGetDruckverlust,
 * fed with the section that the model's Vorlauf2 is built into.
 */
using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

internal class KälteTauscherEditorViewModel : ThermischerTauscherEditorViewModel
{
    /// <summary>
    /// Hides the base Model with a typed cast that throws for any other model.
    /// </summary>
    public new KälteTauscher Model => (KälteTauscher)base.Model!;

    [Display(
        ResourceType = typeof(Resources),
        Name = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust),
        GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite),
        Order = 125)]
    [IstErgebnisProperty]
    public override DruckVerlust? Druckverlust => DruckverlustUtils.TryGetDruckverlust(Model, _ => TryGetTeilstreckeVonEinbauteil(Model.Vorlauf2));
}
