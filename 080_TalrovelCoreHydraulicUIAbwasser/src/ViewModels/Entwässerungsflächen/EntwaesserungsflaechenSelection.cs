/*
 * Holds the available drainage areas and the current selection for one area type, and notifies
 * bound views when either changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;

public abstract class EntwässerungsflächenSelection<TFläche> : INotifyPropertyChanged where TFläche : Entwässerungsfläche
{
    private IEnumerable<TFläche> _selectedEntwässerungsflächen = Array.Empty<TFläche>();
    private IEnumerable<TFläche> _availableEntwässerungsflächen = Array.Empty<TFläche>();

    public IEnumerable<TFläche> AvailableEntwässerungsflächen
    {
        get => _availableEntwässerungsflächen;
        set
        {
            // Raises PropertyChanged on every assignment, even when the same sequence is assigned
            // again.
            _availableEntwässerungsflächen = value;
            OnPropertyChanged();
        }
    }

    public IEnumerable<TFläche> SelectedEntwässerungsflächen
    {
        get => _selectedEntwässerungsflächen;
        set
        {
            // Copying into a HashSet collapses duplicates and makes the comparison
            // order-independent. From {A,B}, assigning [B,A] changes nothing, while [A,A] becomes
            // {A} and is stored because the counts 1 and 2 differ. A null value throws from the
            // HashSet constructor.
            var newSelection = new HashSet<TFläche>(value);

            var currentSelection = _selectedEntwässerungsflächen.ToArray();
            if (currentSelection.Length != newSelection.Count || currentSelection.Any(r => !newSelection.Contains(r)))
            {
                _selectedEntwässerungsflächen = newSelection;
                OnPropertyChanged();
            }
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] String? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
