/*
 * Edits the maximum flow velocity stored in one TeilstreckenTypDimensionierungOptionenModel and
 * exposes that model's section type and name for display. A StrömungsgeschwindigkeitMsGlobalizer,
 * built with a getter and a setter over the model, carries the text the view binds to. Text
 * written to MaxFließgeschwindigkeit therefore reaches the model through
 * SetMaxFließgeschwindigkeit. The validation indexer checks the stored velocity against a fixed
 * range of 0 to 5 m/s. The model property must be assigned before any of these members is read,
 * since none of them checks it for null.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
  public class TeilstreckenTypDimensionierungOptionenViewModel : ValidatableViewModel
  {
    #region Member Variables

    private readonly StrömungsgeschwindigkeitMsGlobalizer _gMaxFließgeschwindigkeit;

    #endregion Member Variables

    #region Construction and Finalization

    public TeilstreckenTypDimensionierungOptionenViewModel()
    {
      // The lambdas read the model property only when they are called, so the globalizer can be
      // built here before the model is assigned.
      _gMaxFließgeschwindigkeit = new StrömungsgeschwindigkeitMsGlobalizer(
        () => TeilstreckenTypDimensionierungOptionenModel.MaxFließgeschwindigkeit,
        v => SetMaxFließgeschwindigkeit(v));
    }

    #endregion Construction and Finalization

    #region Properties

    public TeilstreckenTypDimensionierungOptionenModel TeilstreckenTypDimensionierungOptionenModel { get; set; }

    public TeilstreckenTyp TeilstreckenTyp => TeilstreckenTypDimensionierungOptionenModel.TeilstreckenTyp;

    public string TeilstreckenTypName => TeilstreckenTypDimensionierungOptionenModel.TeilstreckenTypName;

    [Required(ErrorMessageResourceType = typeof(Resources),
      ErrorMessageResourceName = "TeilstreckenTypDimensionierungOptVM_MaxFließgeschwindigkeit")]
    public string MaxFließgeschwindigkeit
    {
      get => _gMaxFließgeschwindigkeit.StringValue;
      set => _gMaxFließgeschwindigkeit.StringValue = value;
    }

    public void SetMaxFließgeschwindigkeit(StrömungsGeschwindigkeit value)
    {
      // An equal value returns early, so entering the same value again neither writes the model
      // nor raises a notification.
      if (value == TeilstreckenTypDimensionierungOptionenModel.MaxFließgeschwindigkeit)
        return;

      TeilstreckenTypDimensionierungOptionenModel.MaxFließgeschwindigkeit = value;
      // The notification names the string property, so bindings on the text read it again from the
      // globalizer.
      OnPropertyChanged(nameof(MaxFließgeschwindigkeit));
    }

    public StrömungsGeschwindigkeit GetMaxFließgeschwindigkeit()
      => TeilstreckenTypDimensionierungOptionenModel.MaxFließgeschwindigkeit;

    #endregion Properties

    #region Validation

    public override string this[string columnName]
    {
      get
      {
        if (columnName == nameof(MaxFließgeschwindigkeit))
        {
          // Both bounds are inclusive, so 0 and 5 m/s pass and 5.5 m/s fails; the check uses the
          // stored model value, not the entered text.
          if (TeilstreckenTypDimensionierungOptionenModel.MaxFließgeschwindigkeit <
              StrömungsGeschwindigkeit.Zero ||
              TeilstreckenTypDimensionierungOptionenModel.MaxFließgeschwindigkeit >
              StrömungsGeschwindigkeit.FromMeterProSec(5.0))
          {
            var from = new StrömungsgeschwindigkeitMsGlobalizer().GetDisplayString(
              StrömungsGeschwindigkeit.Zero);
            var to = new StrömungsgeschwindigkeitMsGlobalizer().GetDisplayString(
              StrömungsGeschwindigkeit.FromMeterProSec(5.0));
            return
              $"{Resources.TeilstreckenTypDimensionierungOptVM_MaxFließgeschwindigkeitValidate}{from} - {to}";
          }
        }
        // Other columns, and an in-range velocity, fall back to the base indexer.
        return base[columnName];
      }
    }

    #endregion Validation
  }
}
