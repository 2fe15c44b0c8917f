/*
 * Holds the available and selected roof areas of one list and raises a change notification for
 * each. The selection setter copies the new value into a set and notifies only when the membership
 * differs from the old selection. Selecting the same areas again in another order therefore raises
 * nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen
{
  public class DachflächenSelection : INotifyPropertyChanged
  {
    public IEnumerable<Dachfläche> AvailableDachflächen
    {
      get => _availableDachflächen;
      set
      {
        _availableDachflächen = value;
        OnPropertyChanged();
      }
    }

    public IEnumerable<Dachfläche> SelectedDachflächen
    {
      get => _selectedDachflächen;
      set
      {
        // Duplicates collapse in the set, so selecting A, A, B is compared as the two areas A and
        // B.
        var newSelection = new HashSet<Dachfläche>(value);

        var oldSelection = _selectedDachflächen.ToArray();

        var changeSelection = oldSelection.Length != newSelection.Count ||
                              oldSelection.Any(r => !newSelection.Contains(r));
                     
        if (changeSelection)
        {
          _selectedDachflächen = newSelection;

          OnPropertyChanged();
        }
      }
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    private IEnumerable<Dachfläche> _selectedDachflächen = new Dachfläche[0];
    private IEnumerable<Dachfläche> _availableDachflächen = new Dachfläche[0];
  }
}
