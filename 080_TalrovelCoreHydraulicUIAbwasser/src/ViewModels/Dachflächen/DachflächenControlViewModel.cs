/*
 * Builds roof area view models from model roof areas, sorted by unique name, and reacts when one
 * of them is edited. A rename must be valid among the other areas. Any other change is copied onto
 * every other selected area. Each view model gets OnDachflächePropertyChanged as its change
 * callback, so copying onto other view models calls back in here. A re-entrancy flag cuts those
 * nested calls off. One DachflächenEdited event then reports the edited model together with all
 * models copied to, and renames are passed on through DachflächeRenamed.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen
{
  public class DachflächenControlViewModel : INotifyPropertyChanged
  {
    private readonly RegenwasserOptionen _regenwasserOptions;
    private IEnumerable<DachflächeViewModel> _availableDachflächen;
    private IEnumerable<DachflächeViewModel> _selectedDachflächen;
    /// <summary>
    /// Set while one change is being spread. Nested callbacks caused by the copying return true at
    /// once, without copying again or raising more events.
    /// </summary>
    private bool _isRecursiveCall;

    public event DachflächenEditedHandler DachflächenEdited;
    public event DachflächeRenamedHandler DachflächeRenamed;

    public DachflächenControlViewModel(RegenwasserOptionen regenwasserOptions)
    {
      _regenwasserOptions = regenwasserOptions;
    }

    public void UpdateAvailableDachflächen(IEnumerable<Dachfläche> availableDachflächen)
    {
      // Every call creates new view model instances. For example, names B, A, C come out as A, B,
      // C.
      AvailableEntwässerungsflächen = availableDachflächen
        .OrderBy(df => df.EindeutigeBezeichnung)
        .Select(CreateDachflächeViewModel).ToArray();
    }

    private DachflächeViewModel CreateDachflächeViewModel(Dachfläche dachfläche)
    {
      return new DachflächeViewModel(
        dachfläche,
        OnDachflächePropertyChanged,
        RaiseDachflächeRenamedEvent,
        _regenwasserOptions);
    }

    public IEnumerable<DachflächeViewModel> AvailableEntwässerungsflächen
    {
      get => _availableDachflächen;
      set
      {
        _availableDachflächen = value;
        OnPropertyChanged();
      }
    }

    public IEnumerable<DachflächeViewModel> SelectedDachflächen
    {
      get => _selectedDachflächen;
      set
      {
        _selectedDachflächen = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Returns false only for a rename that is not valid among the other available areas. The view
    /// model then restores the old name.
    /// </summary>
    private bool OnDachflächePropertyChanged(DachflächeViewModel dachfläche, string propertyName)
    {
      if (_isRecursiveCall) return true;

      try
      {
        _isRecursiveCall = true;

        if (propertyName == nameof(dachfläche.EindeutigeBezeichnung))
        {
          // Jeder ist gültig, solange man in einem Editorfeld tippt. Aber wenn man es verlässt, dann wird der Name zurückgesetzt
          if (!AvailableEntwässerungsflächen.Except(new[] {dachfläche}).Select(vm => vm.Dachfläche).IstGültigeNeueBezeichnung(dachfläche.EindeutigeBezeichnung))
            return false;
        }

        // Ein geänderter Wert muss auf alle selektierten Dachflächen angewendet werden
        var keinSelected = SelectedDachflächen.Except(new[] {dachfläche}).ToArray();
        
        // The edited view model is excluded from the targets. With two areas selected, one of them
        // the edited one, only the other receives the new value.
        foreach (var selected in keinSelected)
        {
          OnMultiSelectCopyDachflächeProperty(dachfläche, selected, propertyName);
        }

        // Das DachflächenControl nutzt die modellseitige Version der Dachflächen.
        DachflächenEdited?.Invoke(new[] {dachfläche.Dachfläche}.Concat(keinSelected.Select(vm => vm.Dachfläche).ToArray()));
      }
      finally
      {
        _isRecursiveCall = false;
      }

      return true;
    }  

    private void RaiseDachflächeRenamedEvent(Dachfläche dachfläche, string alterName)
    {
      DachflächeRenamed?.Invoke(dachfläche, alterName);
    }

    /// <summary>
    /// Only area, runoff coefficient and the two retention heights are copied. A rename matches no
    /// case, so names are never copied onto other areas.
    /// </summary>
    private void OnMultiSelectCopyDachflächeProperty(DachflächeViewModel src, DachflächeViewModel dst, string propertyName)
    {
      switch (propertyName)
      {
        case nameof(src.Fläche):
          dst.Fläche = src.Fläche;
          break;
        case nameof(src.SelectedAbflussbeiwert):
          dst.SelectedAbflussbeiwert = src.SelectedAbflussbeiwert;
          break;
        case nameof(src.SelectedStauhöheNormal):
          dst.SelectedStauhöheNormal = src.SelectedStauhöheNormal;
          break;
        case nameof(src.SelectedStauhöheNotentwässerung):
          dst.SelectedStauhöheNotentwässerung = src.SelectedStauhöheNotentwässerung;
          break;
      }
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
  }
}
