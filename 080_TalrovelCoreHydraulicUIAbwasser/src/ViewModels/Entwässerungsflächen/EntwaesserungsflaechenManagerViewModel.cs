/*
 * Drives the add, delete, drain-placement and hatching commands for one kind of drainage area. It
 * reads and writes the area list and the selection through a selection object that it fetches anew
 * from a delegate on every call. Adding either hands off to an external callback, or builds a new
 * area through the derived class's factory, appends it and selects it. Deleting and placing act on
 * the first selected area, and placement is offered only on floor plans. Hatching toggles one of
 * two flags, chosen by the kind flag the subclass reports, and passes the new state outward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;

/// <summary>
/// Derived classes supply the two kind flags and the factory for new areas, and the selection type
/// must hold areas of the same type TEntwässerungsfläche.
/// </summary>
public abstract class EntwässerungsflächenManagerViewModel<TEntwässerungsfläche, TFlächenSelection> : INotifyPropertyChanged
    where TEntwässerungsfläche : Entwässerungsfläche where TFlächenSelection : EntwässerungsflächenSelection<TEntwässerungsfläche>
{
    /// <summary>
    /// When set, this replaces the built-in add logic entirely, so the list and selection are left
    /// untouched here.
    /// </summary>
    private readonly AddAreaCallback? _addArea;
    private readonly string _defaultAbflussbeiwertId;
    private readonly EntwässerungsflächenPlacementDialogCallback? _entwässerungsflächenPlacementDialogCallback;
    private readonly Func<TFlächenSelection> _getEntwässerungsflächenSelection;
    /// <summary>
    /// When false, the drain placement command can never execute.
    /// </summary>
    private readonly bool _istGrundriss;

    private readonly Action<Entwässerungsfläche> _raiseEntwässerungsflächeRemovedEvent;

    /// <summary>
    /// Receives the new hatch state, plus true for roof areas or false for open areas.
    /// </summary>
    private readonly Action<bool, bool> _raiseHatchEntwässerungsflächeEvent;
    private readonly RegenwasserOptionen _regenwasserOptionen;

    private bool _hatchDachfläche;
    private bool _hatchFreifläche;

    public abstract bool IsDachflächenViewModel { get; }
    public abstract bool IsFreiflächenViewModel { get; }

    protected EntwässerungsflächenManagerViewModel(
        Func<TFlächenSelection> getEntwässerungsflächenSelection,
        string defaultAbflussbeiwertId,
        AddAreaCallback? addArea,
        EntwässerungsflächenPlacementDialogCallback? entwässerungsflächenPlacementDialogCallback,
        Action<Entwässerungsfläche> raiseEntwässerungsflächeRemovedEvent,
        Action<bool, bool> raiseHatchEntwässerungsflächeEvent,
        RegenwasserOptionen regenwasserOptionen,
        bool istGrundriss)
    {
        _getEntwässerungsflächenSelection = getEntwässerungsflächenSelection;
        _defaultAbflussbeiwertId = defaultAbflussbeiwertId;
        _addArea = addArea;
        _entwässerungsflächenPlacementDialogCallback = entwässerungsflächenPlacementDialogCallback;
        _raiseEntwässerungsflächeRemovedEvent = raiseEntwässerungsflächeRemovedEvent;
        _raiseHatchEntwässerungsflächeEvent = raiseHatchEntwässerungsflächeEvent;
        _regenwasserOptionen = regenwasserOptionen;
        _istGrundriss = istGrundriss;

        AddEntwässerungsflächeCommand = new DelegateCommand(this.OnAddEntwässerungsfläche);
        DeleteCommand = new DelegateCommand(OnDeleteEntwässerungsfläche, CanDeleteEntwässerungsfläche);
        PlaceAbläufeCommand = new DelegateCommand(OnPlaceEntwässerungsabläufe, CanPlaceEntwässerungsabläufe);
        HatchAreaCommand = new DelegateCommand(OnHatchAreaToggle);
        // The backing fields already default to false, so these assignments return early and raise
        // no PropertyChanged.
        HatchDachfläche = false;
        HatchFreifläche = false;
    }

    private TFlächenSelection CurSelection { get; set; } = null!;

    public DelegateCommand AddEntwässerungsflächeCommand { get; }

    public DelegateCommand DeleteCommand { get; }

    public DelegateCommand PlaceAbläufeCommand { get; }
    public DelegateCommand HatchAreaCommand { get; }
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Returns null when the provider yields no selection object or its selection is null. With
    /// several areas selected, it takes the first in the set's enumeration order, which need not be
    /// the order in which they were selected.
    /// </summary>
    private TEntwässerungsfläche? TryGetSelectedEntwässerungsfläche()
    {
        TFlächenSelection? flächenSelection = _getEntwässerungsflächenSelection();
        if (flächenSelection == null)
        {
            return null;
        }
        var einzelnerAblauf = flächenSelection.SelectedEntwässerungsflächen;
        if (einzelnerAblauf == null)
        {
            return null;
        }
        return einzelnerAblauf.FirstOrDefault();
    }

    public bool HatchDachfläche
    {
        get => _hatchDachfläche;
        set
        {
            if (value == _hatchDachfläche) return;
            _hatchDachfläche = value;
            OnPropertyChanged(nameof(HatchDachfläche));
        }
    }

    public bool HatchFreifläche
    {
        get => _hatchFreifläche;
        set
        {
            if (value == _hatchFreifläche) return;
            _hatchFreifläche = value;
            OnPropertyChanged(nameof(HatchFreifläche));
        }
    }

    private void OnAddEntwässerungsfläche()
    {
        if (_addArea is not null)
        {
            _addArea();
            return;
        }

        TFlächenSelection flächenSelection = _getEntwässerungsflächenSelection();
        TEntwässerungsfläche entwässerungsfläche = ErzeugeEntwässerungsfläche(flächenSelection.AvailableEntwässerungsflächen, _defaultAbflussbeiwertId);
        // Concat yields a deferred sequence that wraps the previous one, so repeated adds nest.
        // The new area then becomes the only selection.
        flächenSelection.AvailableEntwässerungsflächen = flächenSelection.AvailableEntwässerungsflächen.Concat([entwässerungsfläche]);
        flächenSelection.SelectedEntwässerungsflächen = [entwässerungsfläche];
    }

    protected abstract TEntwässerungsfläche ErzeugeEntwässerungsfläche(IEnumerable<TEntwässerungsfläche> verfügbareFlächen, String abflussBeiwertId);

    private void OnDeleteEntwässerungsfläche()
    {
        TEntwässerungsfläche? entfernteFläche = TryGetSelectedEntwässerungsfläche();
        if (entfernteFläche != null)
        {
            TFlächenSelection flächenSelection = _getEntwässerungsflächenSelection();
            if (flächenSelection.AvailableEntwässerungsflächen.Contains(entfernteFläche))
            {
                // The selection is cleared before the area leaves the list, so the selection never
                // names an area that is missing from AvailableEntwässerungsflächen.
                flächenSelection.SelectedEntwässerungsflächen = [];
                flächenSelection.AvailableEntwässerungsflächen = flächenSelection.AvailableEntwässerungsflächen
                    .Except(new[] { entfernteFläche })
                    .ToArray();
            }

            // Raised whenever an area was selected, whether or not it was found in the available
            // list.
            _raiseEntwässerungsflächeRemovedEvent(entfernteFläche);
        }
    }

    private bool CanDeleteEntwässerungsfläche() => CanGetSelectedEntwässerungsfläche();

    private void OnPlaceEntwässerungsabläufe()
    {
        TEntwässerungsfläche? entwässerungsfläche = TryGetSelectedEntwässerungsfläche();
        if (_entwässerungsflächenPlacementDialogCallback != null && entwässerungsfläche != null)
        {
            _entwässerungsflächenPlacementDialogCallback(entwässerungsfläche);
        }
    }

    /// <summary>
    /// A subclass that reports both flags only toggles the roof hatch, and one that reports neither
    /// does nothing.
    /// </summary>
    private void OnHatchAreaToggle()
    {
        if (IsDachflächenViewModel)
        {
            HatchDachfläche = !HatchDachfläche;
            _raiseHatchEntwässerungsflächeEvent(HatchDachfläche, true);
        }
        else if (IsFreiflächenViewModel)
        {
            HatchFreifläche = !HatchFreifläche;
            _raiseHatchEntwässerungsflächeEvent(HatchFreifläche, false);
        }
    }

    private bool CanPlaceEntwässerungsabläufe() => CanGetSelectedEntwässerungsfläche() && _istGrundriss;

    private bool CanGetSelectedEntwässerungsfläche() => TryGetSelectedEntwässerungsfläche() != null;

    public void RaiseCanExecuteChanged()
    {
        DeleteCommand.RaiseCanExecuteChanged();
        PlaceAbläufeCommand.RaiseCanExecuteChanged();
    }

    protected virtual void OnPropertyChanged([CallerMemberName] String? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns false and raises nothing when the default equality comparer finds the two values
    /// equal. Otherwise it stores the value and notifies under the caller's member name.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] String? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
