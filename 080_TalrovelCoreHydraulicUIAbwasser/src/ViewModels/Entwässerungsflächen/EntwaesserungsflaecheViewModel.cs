/*
 * The row base of the drainage-area tables (roof and open areas): presents one area for editing,
 * its unique name, its area (drawn or fixed) and its runoff coefficient. Setters write straight
 * into the wrapped model, raise PropertyChanged and pass the property name to the owner's
 * callback; a false answer makes a rename roll back. Written after 080's roof-area row
 * (ViewModels.Dachflächen.DachflächeViewModel), for the rows that 093's EntwässerungsflächenControl
 * matches against the areas to select.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
  public abstract class EntwässerungsflächeViewModel<TEntwässerungsfläche> : INotifyPropertyChanged
    where TEntwässerungsfläche : Entwässerungsfläche
  {
    /// <summary>
    /// The owner's callback, asked after each PropertyChanged; when it is null, every change is
    /// accepted.
    /// </summary>
    private readonly Func<EntwässerungsflächeViewModel<TEntwässerungsfläche>, string?, bool>? _onEntwässerungsflächePropertyChanged;
    private readonly Action<Entwässerungsfläche, string> _raiseEntwässerungsflächeRenamedEvent;

    protected RegenwasserOptionen RegenwasserOptions { get; }

    public TEntwässerungsfläche Entwässerungsfläche { get; }

    public ICollection<AbflussbeiwertViewModel> AvailableAbflussbeiwerte { get; }

    public string EindeutigeBezeichnung
    {
      get => Entwässerungsfläche.EindeutigeBezeichnung;
      set
      {
        // Nothing happens when the name is unchanged. Otherwise the new name is written first, so
        // the owner reads it from the model. A false answer restores the old name and announces
        // the property again, which also calls the owner a second time.
        if (Entwässerungsfläche.EindeutigeBezeichnung != value)
        {
          var alteBezeichnung = Entwässerungsfläche.EindeutigeBezeichnung;
          Entwässerungsfläche.EindeutigeBezeichnung = value;
          if (TryOnPropertyChanged(nameof(EindeutigeBezeichnung)) == false)
          {
            Entwässerungsfläche.EindeutigeBezeichnung = alteBezeichnung;
            OnPropertyChanged(nameof(EindeutigeBezeichnung));
          }

          // Raised whether or not the owner accepted the name, with the area and the name it had
          // before this setter ran.
          _raiseEntwässerungsflächeRenamedEvent(Entwässerungsfläche, alteBezeichnung);
        }
      }
    }

    public Fläche? Fläche
    {
      get => Entwässerungsfläche.Fläche;
      set
      {
        // The setter compares and writes only the fixed area, while the getter returns the model's
        // Fläche. Setting null removes the fixed value, just as ResetUserValue does.
        if (Entwässerungsfläche.FestgelegteFläche != value)
        {
          Entwässerungsfläche.FestgelegteFläche = value;
          OnFlächeChanged();
        }
      }
    }

    /// <summary>
    /// True only when both a fixed and a drawn area exist; a fixed area without a drawn one gives
    /// false.
    /// </summary>
    public bool IstFestgelegteFläche => Entwässerungsfläche.FestgelegteFläche.HasValue && Entwässerungsfläche.GezeichneteFläche.HasValue;
    public bool IstGezeichneteFläche => Entwässerungsfläche.GezeichneteFläche.HasValue;

    public AbflussbeiwertViewModel? SelectedAbflussbeiwert
    {
      // Looked up by id on each read; an id without a matching entry reads as null.
      get => AvailableAbflussbeiwerte.FirstOrDefault(ab => ab.SpitzenabflussbeiwertId == Entwässerungsfläche.AbflussBeiwertId);
      set
      {
        // Example: choosing null while the id is 3 writes null to AbflussBeiwertId, then announces
        // the selection and the derived flows.
        if (Entwässerungsfläche.AbflussBeiwertId != value?.SpitzenabflussbeiwertId)
        {
          Entwässerungsfläche.AbflussBeiwertId = value?.SpitzenabflussbeiwertId;
          OnPropertyChanged(nameof(SelectedAbflussbeiwert));
          OnAbflussChanged();
        }
      }
    }

    public ICommand ResetUserValueCommand { get; }

    public ICommand WertFestlegenCommand { get; }

    protected EntwässerungsflächeViewModel(TEntwässerungsfläche entwässerungsfläche,
      Func<EntwässerungsflächeViewModel<TEntwässerungsfläche>, string?, bool>? onEntwässerungsflächePropertyChanged,
      Action<Entwässerungsfläche, string> raiseEntwässerungsflächeRenamedEvent,
      RegenwasserOptionen regenwasserOptions)
    {
      Entwässerungsfläche = entwässerungsfläche;
      // Built once from the options' custom coefficients through GetAlleAbflussbeiwertDetails,
      // then converted and copied into an array. Later changes to the options do not reach an
      // existing row.
      AvailableAbflussbeiwerte = AbflussbeiwertUtils.GetAlleAbflussbeiwertDetails(regenwasserOptions.CustomAbflussbeiwerte).Select(AbwasserOptionenToOptionenViewModelConverter.Convert).ToArray();
      _onEntwässerungsflächePropertyChanged = onEntwässerungsflächePropertyChanged;
      _raiseEntwässerungsflächeRenamedEvent = raiseEntwässerungsflächeRenamedEvent;
      RegenwasserOptions = regenwasserOptions;
      ResetUserValueCommand = new DelegateCommand(ResetUserValue, CanResetUserValue);
      WertFestlegenCommand = new DelegateCommand(WertFestlegen, CanWertFestlegen);
    }

    /// <summary>
    /// Announces the values derived from the area and its runoff coefficient (the rows' flows).
    /// </summary>
    protected virtual void OnAbflussChanged()
    {
    }

    public override string ToString()
    {
      return Entwässerungsfläche.ToString();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
      TryOnPropertyChanged(propertyName);
    }

    private bool TryOnPropertyChanged(string? propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      // PropertyChanged is raised before the owner is asked, so bindings already see the new
      // value. The result is true unless the callback exists and returns false.
      return _onEntwässerungsflächePropertyChanged?.Invoke(this, propertyName) != false;
    }

    private void ResetUserValue()
    {
      // The command's guard is checked again, so a direct call does nothing when there is no fixed
      // area.
      if (CanResetUserValue())
      {
        Entwässerungsfläche.FestgelegteFläche = null;
        OnFlächeChanged();
      }
    }

    private bool CanResetUserValue()
    {
      return Entwässerungsfläche.FestgelegteFläche.HasValue;
    }

    private void WertFestlegen()
    {
      if (CanWertFestlegen())
      {
        // Copies the drawn area into the fixed one. Example: a drawn 120 m² with no fixed value
        // gives a fixed 120 m²; after that, WertFestlegen is disabled and ResetUserValue is
        // enabled.
        Entwässerungsfläche.FestgelegteFläche = Entwässerungsfläche.GezeichneteFläche!;
        OnFlächeChanged();
      }
    }

    private bool CanWertFestlegen()
    {
      return !Entwässerungsfläche.FestgelegteFläche.HasValue && Entwässerungsfläche.GezeichneteFläche.HasValue;
    }

    private void OnFlächeChanged()
    {
      // The area is announced before the derived flows and the fixed-area flag.
      // IstGezeichneteFläche is not announced, since each caller changes only the fixed value.
      OnPropertyChanged(nameof(Fläche));
      OnAbflussChanged();
      OnPropertyChanged(nameof(IstFestgelegteFläche));
    }
  }
}
