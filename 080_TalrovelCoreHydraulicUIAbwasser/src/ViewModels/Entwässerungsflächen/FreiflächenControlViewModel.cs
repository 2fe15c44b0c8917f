/*
 * The open-area table (093's FreiflächenControl), as 080's DachflächenControlViewModel is the roof
 * table: builds open-area rows from the model areas, sorted by unique name, each with the last
 * calculation's result stored under its name. A rename must be valid among the other areas; any
 * other change is copied onto every other selected area. A re-entrancy flag cuts off the nested
 * callbacks that copying causes; one FreiflächenEdited event then reports the edited area together
 * with all areas copied to, and renames are passed on through FreiflächeRenamed.
 */
#nullable enable

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
  public class FreiflächenControlViewModel : INotifyPropertyChanged
  {
    private readonly RegenwasserOptionen _regenwasserOptions;
    private IDictionary<string, FreiflächenErgebnis>? _freiflächenErgebnisse;
    private IEnumerable<FreiflächeViewModel> _availableEntwässerungsflächen = new FreiflächeViewModel[0];
    private IEnumerable<FreiflächeViewModel> _selectedFreiflächen = new FreiflächeViewModel[0];
    private bool _isRecursiveCall;

    public event EntwässerungsflächenEditedHandler? FreiflächenEdited;
    public event EntwässerungsflächeRenamedHandler? FreiflächeRenamed;

    public FreiflächenControlViewModel(RegenwasserOptionen regenwasserOptions, IDictionary<string, FreiflächenErgebnis>? freiflächenErgebnisse)
    {
      _regenwasserOptions = regenwasserOptions;
      _freiflächenErgebnisse = freiflächenErgebnisse;
    }

    public IEnumerable<FreiflächeViewModel> AvailableEntwässerungsflächen
    {
      get => _availableEntwässerungsflächen;
      set
      {
        _availableEntwässerungsflächen = value;
        OnPropertyChanged();
      }
    }

    public IEnumerable<FreiflächeViewModel> SelectedFreiflächen
    {
      get => _selectedFreiflächen;
      set
      {
        _selectedFreiflächen = value;
        OnPropertyChanged();
      }
    }

    public void UpdateAvailableFreiflächen(IEnumerable<Freifläche> availableFreiflächen)
    {
      AvailableEntwässerungsflächen = availableFreiflächen
        .OrderBy(ff => ff.EindeutigeBezeichnung)
        .Select(ff => new FreiflächeViewModel(ff, OnFreiflächePropertyChanged, RaiseFreiflächeRenamedEvent, _regenwasserOptions, GetErgebnis(ff)))
        .ToArray();
    }

    public void UpdateFreiflächenErgebnisse(IDictionary<string, FreiflächenErgebnis>? freiflächenErgebnisse)
    {
      _freiflächenErgebnisse = freiflächenErgebnisse;
      foreach (var freifläche in AvailableEntwässerungsflächen)
      {
        freifläche.UpdateErgebnis(GetErgebnis(freifläche.Entwässerungsfläche));
      }
    }

    private FreiflächenErgebnis? GetErgebnis(Freifläche freifläche)
    {
      return freifläche.EindeutigeBezeichnung != null && _freiflächenErgebnisse != null
             && _freiflächenErgebnisse.TryGetValue(freifläche.EindeutigeBezeichnung, out var ergebnis)
        ? ergebnis
        : null;
    }

    private bool OnFreiflächePropertyChanged(EntwässerungsflächeViewModel<Freifläche> freifläche, string? propertyName)
    {
      if (_isRecursiveCall) return true;

      try
      {
        _isRecursiveCall = true;

        if (propertyName == nameof(freifläche.EindeutigeBezeichnung))
        {
          if (!AvailableEntwässerungsflächen.Where(vm => vm != freifläche).Select(vm => vm.Entwässerungsfläche).IstGültigeNeueBezeichnung(freifläche.EindeutigeBezeichnung))
            return false;
        }

        // Ein geänderter Wert muss auf alle selektierten Freiflächen angewendet werden
        var andereSelected = SelectedFreiflächen.Where(vm => vm != freifläche).ToArray();
        foreach (var selected in andereSelected)
        {
          OnMultiSelectCopyFreiflächeProperty(freifläche, selected, propertyName);
        }

        FreiflächenEdited?.Invoke(new Entwässerungsfläche[] { freifläche.Entwässerungsfläche }.Concat(andereSelected.Select(vm => vm.Entwässerungsfläche)).ToArray());
      }
      finally
      {
        _isRecursiveCall = false;
      }

      return true;
    }

    private void RaiseFreiflächeRenamedEvent(Entwässerungsfläche freifläche, string alterName)
    {
      FreiflächeRenamed?.Invoke(freifläche, alterName);
    }

    /// <summary>
    /// Area, runoff coefficient and the harmless-flooding flag are copied; names never are.
    /// </summary>
    private static void OnMultiSelectCopyFreiflächeProperty(EntwässerungsflächeViewModel<Freifläche> src, FreiflächeViewModel dst, string? propertyName)
    {
      switch (propertyName)
      {
        case nameof(src.Fläche):
          dst.Fläche = src.Fläche;
          break;
        case nameof(src.SelectedAbflussbeiwert):
          dst.SelectedAbflussbeiwert = dst.AvailableAbflussbeiwerte.FirstOrDefault(ab => ab.SpitzenabflussbeiwertId == src.SelectedAbflussbeiwert?.SpitzenabflussbeiwertId);
          break;
        case nameof(FreiflächeViewModel.IstSchadlosÜberflutbar):
          dst.IstSchadlosÜberflutbar = src.Entwässerungsfläche.IstSchadlosÜberflutbar;
          break;
      }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
