/*
 * Presents the floors of the selected buildings as one list of view models, grouped by building id
 * and then by floor id, and keeps the building models and that list in step as floors are added,
 * duplicated, renumbered or deleted. Commands and the grid's add and delete events both change the
 * model first, then update the list, move the selection and raise RaumbuchEdited. Each floor view
 * model reports its own property changes through a callback, which re-raises the selection change
 * and the edit event. A grid insert runs in two steps: AddingNewDataItem creates the floor, and
 * RowEditEnded keeps it or removes it again on cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.UI.Views;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
  public class GeschosseCtrlViewModel : INotifyPropertyChanged
  {
    /// <summary>
    /// Last floor view model created by AddNewGeschoss; RowEditEnded reads it to undo a cancelled
    /// grid insert.
    /// </summary>
    GeschossViewModel _neuesGeschossViewModel;
    /// <summary>
    /// Set while the floor callback runs, so property changes it triggers do not re-enter it.
    /// </summary>
    bool _isRecursiveCall;
    private IEnumerable<GeschossViewModel> _selectedGeschosse = new GeschossViewModel[0];
    /// <summary>
    /// Position of the first grid row being deleted, recorded in Deleting and read in Deleted to
    /// choose the next selection.
    /// </summary>
    private int _indexOfItemToDelete = -1;

    public Modell.GebäudeStruktur.Gebäude[] SelectedGebäude { get; }

    public event RaumbuchEditedHandler RaumbuchEdited;

    public ObservableCollection<GeschossViewModel> AvailableGeschosse { get; }

    public DelegateCommand AddGeschossCommand { get; set; }

    public DelegateCommand DuplicateGeschossCommand { get; set; }

    public DelegateCommand DeleteSelectedGeschosseCommand { get; set; }

    public IEnumerable<GeschossViewModel> SelectedGeschosse
    {
      get { return _selectedGeschosse; }
      set
      {
        // Reference comparison, so assigning a new array with the same items still counts as a
        // change.
        if (Equals(value, _selectedGeschosse)) { return; }
        _selectedGeschosse = value;
        OnPropertyChanged();
        RefreshCommands();
      }
    }

    public GeschosseCtrlViewModel(IEnumerable<Modell.GebäudeStruktur.Gebäude> selectedGebäude)
    {
      SelectedGebäude = selectedGebäude.ToArray();

      var geschosse = new List<GeschossViewModel>();
      // Sorting buildings and then floors by id keeps each building's floors contiguous, which the
      // insert index in AddNewGeschoss relies on.
      var selectedGebaeudeSorted = SelectedGebäude.OrderBy(gb => gb.Id).ToArray();
      var gebaeudeSorted = selectedGebaeudeSorted;
      foreach (var gebäude in gebaeudeSorted)
      {
        var geschosseMitGebäude = gebäude.Geschosse.OrderBy(g => g.Id).Select(g => new GeschossViewModel(gebäude, g, OnGeschossViewModelPropertyChanged)).ToArray();
        geschosse.AddRange(geschosseMitGebäude);
      }
      AvailableGeschosse = new ObservableCollection<GeschossViewModel>(geschosse.ToArray());

      AddGeschossCommand = new DelegateCommand(_ => OnAddGeschoss(true), CanAddGeschoss);
      DuplicateGeschossCommand = new DelegateCommand(OnDuplicateGeschoss, CanDuplicateGeschoss);
      DeleteSelectedGeschosseCommand = new DelegateCommand(OnDeleteGeschosse, CanDeleteGeschosse);
    }

    void OnAddGeschoss(bool addToCollection)
    {
      var selectedGeschoss = SelectedGeschosse.FirstOrDefault();
      // Falls back from the selected floor's building to the first listed floor's building, then
      // to the first selected building; with none at all, nothing is added.
      var gebäude = selectedGeschoss?.Gebäude ?? AvailableGeschosse.FirstOrDefault()?.Gebäude ?? SelectedGebäude.FirstOrDefault();
      if (gebäude == null) { return; }

      var vorgaengerGeschossId = 0;
      if (selectedGeschoss != null)
      {
        // If the selected floor is first in the list, the id below it is passed, otherwise the id
        // above it; selecting floor 3 in mid-list passes 4.
        vorgaengerGeschossId = Equals(selectedGeschoss, AvailableGeschosse.First()) ? selectedGeschoss.GeschossId - 1 : selectedGeschoss.GeschossId + 1;
      }
      var neueGeschossNummer = gebäude.ErzeugeNeueGeschossNummer(vorgaengerGeschossId);
      var neuerName = Modell.GebäudeStruktur.Geschoss.ErzeugeDefaultGeschossName(neueGeschossNummer);
      var neuesGeschoss = gebäude.ErstelleGeschoss(neueGeschossNummer, neuerName);

      AddNewGeschoss(gebäude, neuesGeschoss, addToCollection);
    }

    private bool CanAddGeschoss(object obj)
    {
      // Adding is enabled only when exactly one building is selected.
      return SelectedGebäude.Length == 1;
    }

    void OnDuplicateGeschoss(object obj)
    {
      var selectedGeschoss = SelectedGeschosse.FirstOrDefault();
      if (selectedGeschoss == null) { return; }

      var gebäude = selectedGeschoss.Gebäude;
      var neueGeschossNummer = gebäude.ErzeugeNeueGeschossNummer(1);
      var neuesGeschoss = gebäude.ErzeugeGeschossKopie(selectedGeschoss.Geschoss, neueGeschossNummer);

      AddNewGeschoss(gebäude, neuesGeschoss, true);
    }

    void AddNewGeschoss(Modell.GebäudeStruktur.Gebäude gebäude, Modell.GebäudeStruktur.Geschoss neuesGeschoss, bool addToCollection)
    {
      var viewModel = new GeschossViewModel(gebäude, neuesGeschoss, OnGeschossViewModelPropertyChanged);
      _neuesGeschossViewModel = viewModel;
      // Counts the entries before this building's first floor; since floors are grouped by
      // building, that is the offset of its block.
      var anzahlGeschosseVorgaenger = AvailableGeschosse.TakeWhile(gv => gv.Gebäude != gebäude).Count();
      if (addToCollection)
      {
        var geschosseSortedById = gebäude.Geschosse.OrderBy(g => g.Id).ToList();
        // Offset plus the new floor's rank among the building's floors by id; with 2 floors of an
        // earlier building and the new floor ranked 1 in its own, it goes in at 2 + 1 = 3.
        var index = anzahlGeschosseVorgaenger + geschosseSortedById.IndexOf(neuesGeschoss);
        AvailableGeschosse.Insert(index, viewModel);
      }
      // The new floor becomes the only selection, which also refreshes the commands.
      SelectedGeschosse = new[] { viewModel };
      RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
    }

    private bool CanDuplicateGeschoss(object obj)
    {
      // Duplicating needs exactly one selected floor.
      return SelectedGeschosse.Count() == 1;
    }

    void OnDeleteGeschosse(object obj)
    {
      var itemsToDelete = SelectedGeschosse.ToArray();
      if (!itemsToDelete.Any()) { return; }

      var raeumeToDelete = itemsToDelete.SelectMany(gv => gv.Geschoss.Räume).ToArray();
      // Confirmation is asked only when rooms would be lost; floors without rooms are deleted at
      // once.
      if (raeumeToDelete.Any())
      {
        var gvSingularInfix = itemsToDelete.Length > 1 ? "Geschosse" : "Geschoss";
        var itemsToDeleteInfix = itemsToDelete.Length > 1 ? "selektierte Geschosse" : "selektiertes Geschoss";
        var raumSingularInfix = raeumeToDelete.Length > 1 ? "Räumen" : "Raume";
        var msg = string.Format("{0} {1} mit {2} {3} löschen?", itemsToDelete.Length, itemsToDeleteInfix, raeumeToDelete.Length, raumSingularInfix);
        // No is the default button, so pressing Enter keeps the floors.
        var msgBoxResult = MessageBox.Show(msg, gvSingularInfix + " löschen", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No);
        if (msgBoxResult != MessageBoxResult.Yes) { return; }
      }

      // Picks the first floor after the first selected one that is not itself being deleted;
      // deleting 2 and 3 from 1, 2, 3, 4 picks 4.
      GeschossViewModel geschossVorIselektiertenGeschossen = AvailableGeschosse.SkipWhile(vm => !itemsToDelete.Contains(vm)).Skip(1).FirstOrDefault(vm => !itemsToDelete.Contains(vm));
      foreach (var item in itemsToDelete)
      {
        var geschoss = item.Geschoss;
        var gebäude = item.Gebäude;
        gebäude.EntferneGeschoss(geschoss.Id);
        AvailableGeschosse.Remove(item);
      }

      if (geschossVorIselektiertenGeschossen == null)
      {
        // With nothing after the deleted floors, the last remaining floor is selected, or nothing
        // if the list is now empty.
        geschossVorIselektiertenGeschossen = AvailableGeschosse.LastOrDefault();
      }

      SelectedGeschosse = geschossVorIselektiertenGeschossen == null ? new GeschossViewModel[0] : new[] { geschossVorIselektiertenGeschossen };

      RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
    }

    bool CanDeleteGeschosse(object obj)
    {
      return SelectedGeschosse.Any();
    }

    void RefreshCommands()
    {
      DeleteSelectedGeschosseCommand?.InvalidateCanExecute();
      DuplicateGeschossCommand?.InvalidateCanExecute();
      AddGeschossCommand?.InvalidateCanExecute();
    }

    void OnGeschossViewModelPropertyChanged(GeschossViewModel geschoss, string propertyName)
    {
      if (_isRecursiveCall) { return; }
      try
      {
        _isRecursiveCall = true;
        // Reassigning a copy of the selection forces a change notification and a command refresh
        // after a floor's name or id changed.
        SelectedGeschosse = SelectedGeschosse.ToArray();
        RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
      }
      finally
      {
        _isRecursiveCall = false;
      }
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
      if (EqualityComparer<T>.Default.Equals(field, value)) return false;
      field = value;
      OnPropertyChanged(propertyName);
      return true;
    }

    #endregion

    #region Event handlers

    public void AddingNewDataItem(GridViewAddingNewEventArgs e)
    {
      // The floor is created in the building but not put into the collection, because the grid
      // adds the returned object itself.
      OnAddGeschoss(false);
      e.NewObject = _neuesGeschossViewModel;
    }

    public void RowEditEnded(GridViewRowEditEndedEventArgs args)
    {
      if (args.EditAction == GridViewEditAction.Cancel)
      {
        // On a cancelled insert the floor is in the building only, so it is removed there alone.
        if (_neuesGeschossViewModel != null && args.EditOperationType == GridViewEditOperationType.Insert)
        {
          // Neu wurde nicht in Collection hinzugefügt, daher nur vom Gebäude entfernen
          var gebäude = _neuesGeschossViewModel.Gebäude;
          gebäude.EntferneGeschoss(_neuesGeschossViewModel.GeschossId);
          _neuesGeschossViewModel = null;
        }
        return;
      }

      // Edits to existing rows are already reported through the floor callback; only inserts need
      // the extra notifications.
      if (args.EditOperationType != GridViewEditOperationType.Insert) { return; }

      OnPropertyChanged(nameof(SelectedGebäude)); // Damit Räume und Bauteile aktualisiert werden
      RefreshCommands();
      RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
    }

    public void Deleting(GridViewDeletingEventArgs args)
    {
      var itemsToDelete = args.Items.Cast<GeschossViewModel>().ToArray();
      var firstGeschoss = itemsToDelete.FirstOrDefault();
      if (firstGeschoss == null) { return; }

      // Recorded before the grid removes the rows, while the index is still valid.
      _indexOfItemToDelete = AvailableGeschosse.IndexOf(firstGeschoss);
      var msg = string.Format("{0} selektierte(s) Geschosse löschen?", itemsToDelete.Length);
      if (MessageBox.Show(msg, "Geschosse löschen", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) !=
          MessageBoxResult.Yes)
      {
        args.Cancel = true;
      }
    }

    public void Deleted(GridViewDeletedEventArgs args)
    {
      var itemsToDelete = args.Items.Cast<GeschossViewModel>().ToArray();
      var firstGeschoss = itemsToDelete.FirstOrDefault();
      if (firstGeschoss == null) { return; }

      // Only the building models are updated here; the list entries are not removed by this
      // method.
      foreach (var item in itemsToDelete)
      {
        var geschoss = item.Geschoss;
        var gebäude = item.Gebäude;
        gebäude.EntferneGeschoss(geschoss.Id);
      }

      var selectedIndex = _indexOfItemToDelete;
      // Clamps to the last remaining entry; with index 5 and 4 entries left, entry 3 is selected.
      if (selectedIndex >= AvailableGeschosse.Count)
      {
        selectedIndex = AvailableGeschosse.Count - 1;
      }

      if (selectedIndex >= 0)
      {
        SelectedGeschosse = new[] { AvailableGeschosse[selectedIndex] };
      }
      else
      {
        SelectedGeschosse = new GeschossViewModel[0];
      }
      RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
    }

    #endregion
  }

  public class GeschossViewModel : INotifyPropertyChanged
  {
    int _geschossId;
    Modell.GebäudeStruktur.Geschoss _geschoss;
    private readonly Action<GeschossViewModel, string> _onGeschossViewModelPropertyChanged;

    public Modell.GebäudeStruktur.Gebäude Gebäude { get; }
    /// <summary>
    /// Throws if the view model was built with no building.
    /// </summary>
    public int GebäudeId => Gebäude.Id;

    public Modell.GebäudeStruktur.Geschoss Geschoss
    {
      get { return _geschoss; }
      set
      {
        if (Equals(value, _geschoss)) { return; }
        _geschoss = value;
        OnPropertyChanged();
        OnPropertyChanged(nameof(Name));
      }
    }

    public string Name
    {
      get { return Geschoss.Name; }
      set
      {
        if (Geschoss.Name == value) { return; }
        Geschoss.Name = value;
        OnPropertyChanged();
      }
    }

    public int GeschossId
    {
      get { return _geschossId; }
      set
      {
        if (value == _geschossId) { return; }
        // If the change is refused, the field keeps its old value but the notification still
        // fires, so a bound editor reads the old value back.
        if (ÄndereGeschossId(value))
        {
          _geschossId = value;
        }
        OnPropertyChanged();
      }
    }

    bool ÄndereGeschossId(int neuerWert)
    {
      // Returning false leaves the id unchanged when it already matches the model.
      if (neuerWert == Geschoss.Id) { return false; } // Geschossnummer bleibt gleich

      if (Gebäude.ExistiertGeschoss(neuerWert))
      {
        MessageBox.Show(string.Format("Die Geschossnummer '{0}' ist bereits vergeben.", neuerWert), "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
        return false;
      }

      // The model floor object is replaced by a copy carrying the new id, and this view model then
      // points to the copy; its setter also notifies Name.
      var geschossKopie = Gebäude.ErsetzeGeschossDurchKopieMitNeuerId(Geschoss, neuerWert);
      Geschoss = geschossKopie;

      return true;
    }

    public GeschossViewModel(Modell.GebäudeStruktur.Gebäude gebäude, Modell.GebäudeStruktur.Geschoss geschoss, Action<GeschossViewModel, string> onGeschossViewModelPropertyChanged)
    {
      Gebäude = gebäude;
      _geschoss = geschoss;
      _onGeschossViewModelPropertyChanged = onGeschossViewModelPropertyChanged;
      _geschossId = geschoss.Id;
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      // The callback is called on every change with no null check, so every instance must be built
      // with one.
      _onGeschossViewModelPropertyChanged(this, propertyName);
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
      if (EqualityComparer<T>.Default.Equals(field, value)) return false;
      field = value;
      OnPropertyChanged(propertyName);
      return true;
    }
    #endregion
  }
}
