/*
 * Extends the separator editor with rows for a flow-through buffer store: editable recharge power
 * and bridging time, plus read-only minimum volume, actual bridging time and two charge times.
 * Derived classes supply the Merkmale instance their concrete model holds. The calculated values
 * are read from the model through IPufferspeicherDurchflossen. Each setter writes straight into
 * Merkmale and then raises OnSetProperty with its own property name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public abstract class PufferspeicherDurchflossenEditorViewModel : HydraulischeWeicheEditorViewModel
{
    /// <summary>
    /// Each derived editor returns the Merkmale of its own concrete model, so the rows below read
    /// and write the right instance.
    /// </summary>
    protected abstract PufferspeicherDurchflossenMerkmale Merkmale { get; }

    /// <summary>
    /// Model is cast to the interface on each access, and a model that does not implement it
    /// throws.
    /// </summary>
    protected IPufferspeicherDurchflossen PufferspeicherDurchflossen => (IPufferspeicherDurchflossen)Model!;

    [Display(
        ResourceType = typeof(Resources),
        Name = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_Nachladeleistung),
        GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
        Order = 1)]
    [IstEingabeOptional]
    public virtual Talrovel.Common.Domaintypes.Leistung? NachladeLeistungInWattCurrentValue
    {
        get => Merkmale.NachladeLeistung;
        set
        {
            // Stored unchanged; a null value clears the user value.
            Merkmale.NachladeLeistung = value;
            OnSetProperty(nameof(NachladeLeistungInWattCurrentValue));
        }
    }

    public bool NachladeLeistungInWattIsUserValue => Merkmale.NachladeLeistung != null;

    [Display(
        Name = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_ÜberbrückungsZeit),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
        Order = 2)]
    [IstEingabeErforderlich]
    public virtual int? ÜberbrückungsZeitInMinCurrentValue
    {
        // Shows 120 when nothing is stored, so this required row never appears empty. The double
        // is truncated toward zero by the int cast, so a stored 90.7 is shown as 90.
        get => (int?)(Merkmale.ÜberbrückungsZeit ?? 120d);
        set
        {
            // The int is widened to the double kept in Merkmale; null clears it, after which the
            // getter shows 120 again.
            Merkmale.ÜberbrückungsZeit = value;
            OnSetProperty(nameof(ÜberbrückungsZeitInMinCurrentValue));
        }
    }

    /// <summary>
    /// Stays false while the 120-minute default is shown, since it checks the stored value rather
    /// than the getter.
    /// </summary>
    public bool ÜberbrückungsZeitInMinIsUserValue => Merkmale.ÜberbrückungsZeit != null;


    [Display(
        Name = $"{nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt)}",
        ResourceType = typeof(Resources),
        GroupName = $"{nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten)}",
        Order = 112)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public override Volumen? Inhalt => HydraulischeWeiche.Produkt?.GetInhalt();

    [Display(
        Name = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_Volumen_minimal),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
        Order = 5)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public Volumen? VolumenMinimal => PufferspeicherDurchflossen.VolumenMin;

    [Display(
        Name = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_Überbrückungszeit_Ist),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
        Order = 6)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public string? ÜberbrückungsZeitIstInMin => $"{PufferspeicherDurchflossen.ÜberbrückungsZeitIstInMin:F0}";

    [Display(
        Name = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_Ladezeitzeit_bei_Spitze),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
        Order = 7)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public string? LadezeitBeiSpitzeInMin => $"{PufferspeicherDurchflossen.LadezeitBeiSpitzeInMin:F0}";

    [Display(
        Name = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_Ladezeitzeit_ohne_Last),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
        Order = 8)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public string? LadezeitOhneLastInMin => $"{PufferspeicherDurchflossen.LadezeitOhneLastInMin:F0}";
}
