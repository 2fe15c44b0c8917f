/*
 * Extends the roof drainage editor with read-only rain figures for roof drains. The figures come
 * from the rainwater options of the current calculation options: the rain intensity is looked up
 * for the roof-area setting, and the rain frequency is that setting's return period in years. The
 * rain duration is a fixed "5".
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.PipeNetwork.Model.EntwässerungsObjekte;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
  /// <summary>
  /// ViewModel für die Dachablauf Eigenschaften im PropertyGrid
  /// </summary>
  public class DachablaufEditorViewModel : DachEntwässerungsObjektEditorViewModel
  {
    /// <summary>
    /// Hard cast of Model; an InvalidCastException is thrown if the edited component is not a
    /// Dachablauf.
    /// </summary>
    private Dachablauf Dachablauf => (Dachablauf) this.Model;

    #region Berechnungsdaten

    #region Anzeige

    /// <summary>
    /// Regenspende anzeigen
    /// </summary>
    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regenspende),
      GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
      Order = 136,
      ResourceType = typeof (Resources))]
    public Regenspende? Regenspende
    {
      get
      {
        // The options function is called on every read, so the value follows changes to the
        // calculation options without any notification from this class.
        var regenwasserOptionen = this.GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen;
        // May return null, in which case the grid shows the intensity as empty.
        return regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche);
      }
    }

    /// <summary>
    /// Regendauer anzeigen
    /// </summary>
    [ReadOnly(true)]
    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regendauer),
      GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
      Order = 138,
      ResourceType = typeof (Resources))]
    public string Regendauer => "5";

    /// <summary>
    /// Regenhäufigkeit anzeigen
    /// </summary>
    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regenhäufigkeit),
      GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
      Order = 140,
      ResourceType = typeof (Resources))]
    public string Regenhäufigkeit =>
      this.GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen.Dachfläche.WiederkehrZeitInJahren
        .ToString();

    #endregion

    #endregion
  }
}
