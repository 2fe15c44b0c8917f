/*
 * Shows a Notablauf in the property grid with rainfall values and a protection flag. Regenspende
 * and Regenhäufigkeit are read again from GetAbwasserBerechnungsOptionsFunc on every get, so they
 * follow the current calculation options without storing anything. Regendauer is a fixed text. The
 * protection flag uses a CurrentValue/IsUserValue pair: the model's own nullable value wins, and
 * otherwise the value from the Regenwasser options shows through.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using D = Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Notablauf;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

public class NotablaufEditorViewModel : DachEntwässerungsObjektEditorViewModel
{
    /// <summary>
    /// The cast throws InvalidCastException if Model holds anything other than a Notablauf.
    /// </summary>
    private D Notablauf => (D)Model;

    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regenspende), GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 136)]
    [IstErgebnisProperty]
    public Regenspende? Regenspende
    {
        get
        {
            var regenwasserOptionen = GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen;
            // The rainfall for the Notentwässerung setting is looked up with TryGetRegenspende, so
            // the property can return null when no value is found.
            return regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Notentwässerung);
        }
    }

    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regendauer), GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 138)]
    [ReadOnly(true)]
    public string Regendauer => "5";

    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regenhäufigkeit), GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 140)]
    public string Regenhäufigkeit => GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen.Notentwässerung.WiederkehrZeitInJahren.ToString();

    [Display(Name = nameof(Resources.NotablaufEditorViewModel_IstNotentwässerungsSchutz), GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 105)]
    public bool? IstNotentwässerungsSchutzCurrentValue
    {
        get
        {
            var regenwasserOptionen = GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen;
            // A null on the model means the user has set nothing, so the option's flag is shown in
            // its place.
            return Notablauf.Merkmale.IstNotentwässerungsSchutz ??
                   regenwasserOptionen.IstNotentwässerungsSchutz;
        }
        set
        {
            // Writing null clears the user's value, and the getter then falls back to the option
            // again.
            Notablauf.Merkmale.IstNotentwässerungsSchutz = value;
            OnSetProperty(nameof(IstNotentwässerungsSchutzCurrentValue));
        }
    }

    /// <summary>
    /// True only while the model holds its own flag value.
    /// </summary>
    public bool IstNotentwässerungsSchutzIsUserValue => Notablauf.Merkmale.IstNotentwässerungsSchutz.HasValue;
}
