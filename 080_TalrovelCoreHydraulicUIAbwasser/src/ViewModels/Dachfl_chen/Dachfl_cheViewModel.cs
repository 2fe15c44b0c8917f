/*
 * Presents one roof area for editing: area, runoff coefficient, normal and emergency retention
 * heights, and maximum permissible retention height. It also shows the normal and emergency
 * rainwater flow computed by the rainwater options. Setters write straight into the wrapped model
 * and then raise PropertyChanged. They also pass the property name to the owner's callback, and a
 * false answer makes a rename roll back. The area has a drawn and a fixed value. Two commands
 * switch between them, and every area change announces again the flows derived from it.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen
{
  public class DachflächeViewModel : INotifyPropertyChanged
  {
    private readonly Func<DachflächeViewModel, string, bool>? _onDachflächePropertyChanged;
    private readonly Action<Dachfläche, string> _raiseDachflächeRenamedEvent;
    private readonly RegenwasserOptionen _regenwasserOptions;
    /// <summary>
    /// Shared by all instances. A model height not in this list is shown through the default value
    /// returned by the getters' FirstOrDefault.
    /// </summary>
    private static readonly Länge[] _verfügbareStauhöhen = new[]
    {
      Länge.FromMilliMeter(35),
      Länge.FromMilliMeter(45),
      Länge.FromMilliMeter(55),
      Länge.FromMilliMeter(65),
      Länge.FromMilliMeter(75)
    };

    public Dachfläche Dachfläche { get; }

    public ICollection<AbflussbeiwertViewModel> AvailableAbflussbeiwerte { get; }
    public Länge[] VerfügbareStauhöhen => _verfügbareStauhöhen;

    public string EindeutigeBezeichnung
    {
      get => Dachfläche.EindeutigeBezeichnung;
      set
      {
        if (Dachfläche.EindeutigeBezeichnung != value)
        {
          var alteBezeichnung = Dachfläche.EindeutigeBezeichnung;
          Dachfläche.EindeutigeBezeichnung = value;
          // The new name is written before the owner checks it. If the owner rejects it, the old
          // name is restored and announced again so a bound editor shows it.
          if (TryOnPropertyChanged(nameof(EindeutigeBezeichnung)) == false)
          {
            Dachfläche.EindeutigeBezeichnung = alteBezeichnung;
            OnPropertyChanged(nameof(EindeutigeBezeichnung));
          }

          // Raised with the old name after the check, whether the new name was kept or restored.
          _raiseDachflächeRenamedEvent(Dachfläche, alteBezeichnung);
        }
      }
    }

    public Fläche? Fläche
    {
      get => Dachfläche.Fläche;
      set
      {
        // The comparison uses the fixed area, but the getter returns Dachfläche.Fläche. Any value
        // other than the fixed one becomes the new fixed area.
        if (Dachfläche.FestgelegteFläche != value)
        {
          Dachfläche.FestgelegteFläche = value;

          OnFlächeChanged();
        }
      }
    }

    /// <summary>
    /// True only when a fixed value overrides a drawn one. A fixed area with no drawing does not
    /// count.
    /// </summary>
    public bool IstFestgelegteFläche => Dachfläche.FestgelegteFläche.HasValue && Dachfläche.GezeichneteFläche.HasValue;
    public bool IstGezeichneteFläche => Dachfläche.GezeichneteFläche.HasValue;

    public AbflussbeiwertViewModel? SelectedAbflussbeiwert
    {
      // An id not found among the options' coefficients gives null.
      get => AvailableAbflussbeiwerte.FirstOrDefault(ab => ab.SpitzenabflussbeiwertId == Dachfläche.AbflussBeiwertId);
      set
      {
        // Setting null clears the model's id. Both flows are announced again because they depend
        // on the coefficient.
        if (Dachfläche.AbflussBeiwertId != value?.SpitzenabflussbeiwertId)
        {
          Dachfläche.AbflussBeiwertId = value?.SpitzenabflussbeiwertId;

          OnPropertyChanged(nameof(SelectedAbflussbeiwert));
          OnPropertyChanged(nameof(RegenwasserAbflussNormal));
          OnPropertyChanged(nameof(RegenwasserAbflussNotentwässerung));
        }
      }
    }

    public Länge SelectedStauhöheNormal
    {
      get => VerfügbareStauhöhen.FirstOrDefault(sh => sh == Dachfläche.StauhöheNormal);
      set
      {
        if (Dachfläche.StauhöheNormal != value)
        {
          Dachfläche.StauhöheNormal = value;
          OnPropertyChanged(nameof(SelectedStauhöheNormal));
        }
      }
    }

    public Länge SelectedStauhöheNotentwässerung
    {
      get => VerfügbareStauhöhen.FirstOrDefault(sh => sh == Dachfläche.StauhöheNotentwässerung);
      set
      {
        if (Dachfläche.StauhöheNotentwässerung != value)
        {
          Dachfläche.StauhöheNotentwässerung = value;
          OnPropertyChanged(nameof(SelectedStauhöheNotentwässerung));
        }
      }
    }

    public Länge MaximalZulässigeStauhöhe
    {
      get => Dachfläche.MaximalZulässigeStauhöhe;
      set
      {
        if (Dachfläche.MaximalZulässigeStauhöhe != value)
        {
          Dachfläche.MaximalZulässigeStauhöhe = value;
          OnPropertyChanged(nameof(MaximalZulässigeStauhöhe));
        }
      }
    }

    /// <summary>
    /// With no area there is no flow. Otherwise the options compute it from the area and the
    /// coefficient id, which may be null.
    /// </summary>
    public Volumenstrom? RegenwasserAbflussNormal =>
      Dachfläche.Fläche.HasValue
        ? _regenwasserOptions.TryBerechneDachSollAbfluss(Dachfläche.Fläche.Value, SelectedAbflussbeiwert?.SpitzenabflussbeiwertId)
        : null;
    /// <summary>
    /// The emergency flow also takes the options' emergency drainage protection flag.
    /// </summary>
    public Volumenstrom? RegenwasserAbflussNotentwässerung =>
      Dachfläche.Fläche.HasValue
        ? _regenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(Dachfläche.Fläche.Value, SelectedAbflussbeiwert?.SpitzenabflussbeiwertId, _regenwasserOptions.IstNotentwässerungsSchutz)
        : null;

    public ICommand ResetUserValueCommand {
      get;
    }

    public ICommand WertFestlegenCommand {
      get;
    }

    public DachflächeViewModel(Dachfläche dachfläche,
      Func<DachflächeViewModel, string, bool>? onDachflächePropertyChanged,
      Action<Dachfläche, string> raiseDachflächeRenamedEvent,
      RegenwasserOptionen regenwasserOptions)
    {
      Dachfläche = dachfläche;
      // Each instance converts all coefficients into its own view models, so
      // SelectedAbflussbeiwert returns objects from this instance's list.
      AvailableAbflussbeiwerte = AbflussbeiwertUtils.GetAlleAbflussbeiwertDetails(regenwasserOptions.CustomAbflussbeiwerte).Select(AbwasserOptionenToOptionenViewModelConverter.Convert).ToArray();
      _onDachflächePropertyChanged = onDachflächePropertyChanged;
      _raiseDachflächeRenamedEvent = raiseDachflächeRenamedEvent;
      _regenwasserOptions = regenwasserOptions;
      ResetUserValueCommand = new DelegateCommand(ResetUserValue, CanResetUserValue);
      WertFestlegenCommand = new DelegateCommand(WertFestlegen, CanWertFestlegen);
    }

    public override string ToString()
    {
      return Dachfläche.ToString();
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
      TryOnPropertyChanged(propertyName);
    }

    /// <summary>
    /// Listeners are notified before the owner is asked. A missing callback counts as acceptance,
    /// so the result is false only when the callback returns false.
    /// </summary>
    private bool TryOnPropertyChanged(string? propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      return _onDachflächePropertyChanged?.Invoke(this, propertyName) != false;
    }

    #endregion

    private void ResetUserValue()
    {
      if (CanResetUserValue())
      {
        Dachfläche.FestgelegteFläche = null;
        OnFlächeChanged();
      }
    }

    private bool CanResetUserValue()
    {
      return Dachfläche.FestgelegteFläche.HasValue;
    }

    /// <summary>
    /// Copies the drawn area into the fixed value; for example, a drawn area of 120 becomes a fixed
    /// area of 120. Allowed only while nothing is fixed and a drawn area exists.
    /// </summary>
    private void WertFestlegen()
    {
      if (CanWertFestlegen())
      {
        Dachfläche.FestgelegteFläche = Dachfläche.GezeichneteFläche!;
        OnFlächeChanged();
      }
    }

    private bool CanWertFestlegen()
    {
      return !Dachfläche.FestgelegteFläche.HasValue && Dachfläche.GezeichneteFläche.HasValue;
    }

    /// <summary>
    /// Each announcement also reaches the owner's callback. For Fläche, that copies the area onto
    /// the other selected roof areas.
    /// </summary>
    private void OnFlächeChanged()
    {
      OnPropertyChanged(nameof(Fläche));
      OnPropertyChanged(nameof(RegenwasserAbflussNormal));
      OnPropertyChanged(nameof(RegenwasserAbflussNotentwässerung));
      OnPropertyChanged(nameof(IstFestgelegteFläche));
    }
  }
}
