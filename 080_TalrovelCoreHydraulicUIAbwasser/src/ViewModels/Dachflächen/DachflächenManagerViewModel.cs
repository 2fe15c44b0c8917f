/*
 * Provides the add, delete and place-roof-drains commands for a roof area list. It reads the
 * current selection through a delegate each time a command runs or is checked, instead of keeping
 * a copy. Adding hands over to an injected callback when one is given. Otherwise it creates an
 * area with the default runoff coefficient id, appends it and makes it the only selection.
 * Deleting empties the selection before shrinking the list and then reports the removed area.
 * Placing drains needs a selected area, the floor-plan flag and a dialog callback.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Ui.Wpf.Commands;

#nullable enable

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen
{
  public class DachflächenManagerViewModel
  {
    private readonly Func<DachflächenSelection> _getDachflächenSelection;
    private readonly string _defaultAbflussbeiwertId;
    private readonly AddRoofAreaCallback? _addRoofArea;
    private readonly PlaceRoofDrainsInDrawingCallback? _placeRoofDrainsInDrawing;
    private readonly OpenRoofDrainsPlacementDialogCallback? _openRoofDrainsPlacementDialogCallback;
    private readonly Action<Dachfläche> _raiseDachflächeRemovedEvent;
    private readonly bool _istGrundriss;

    public DelegateCommand AddCommand { get; }
    public DelegateCommand DeleteCommand { get; }
    public DelegateCommand PlaceRoofDrainsCommand { get; }

    /// <summary>
    /// Only the first selected area counts, so with several selected the commands act on one of
    /// them. A null selection object or a null list gives null.
    /// </summary>
    private Dachfläche? TryGetSelectedDachfläche()
    {
      var dachflächenZustandsinfo = _getDachflächenSelection();
      // ReSharper disable once PossibleMultipleEnumeration
      return dachflächenZustandsinfo?.SelectedDachflächen?.FirstOrDefault();
    }

    public DachflächenManagerViewModel(
      Func<DachflächenSelection> getDachflächenSelection,
      string defaultAbflussbeiwertId,
      AddRoofAreaCallback? addRoofArea,
      PlaceRoofDrainsInDrawingCallback? placeRoofDrainsInDrawing,
      OpenRoofDrainsPlacementDialogCallback? openRoofDrainsPlacementDialogCallback,
      Action<Dachfläche> raiseDachflächeRemovedEvent,
      bool istGrundriss)
    {
      _getDachflächenSelection = getDachflächenSelection;
      _defaultAbflussbeiwertId = defaultAbflussbeiwertId;
      _addRoofArea = addRoofArea;
      _placeRoofDrainsInDrawing = placeRoofDrainsInDrawing;
      _openRoofDrainsPlacementDialogCallback = openRoofDrainsPlacementDialogCallback;
      _raiseDachflächeRemovedEvent = raiseDachflächeRemovedEvent;
      _istGrundriss = istGrundriss;
      AddCommand = new DelegateCommand(OnAddDachfläche);
      DeleteCommand = new DelegateCommand(OnDeleteDachfläche, CanDeleteDachfläche);
      PlaceRoofDrainsCommand = new DelegateCommand(OnPlaceRoofDrains, CanPlaceRoofDrains);
    }

    private void OnAddDachfläche()
    {
      if (_addRoofArea != null)
      {
        _addRoofArea();
      }
      else
      {
        var selection = _getDachflächenSelection();

        // This path needs a selection object. The extension method creates the new area from the
        // current list and the default coefficient id.
        var neueDachfläche = selection.AvailableDachflächen.ErzeugeNeueDachfläche(_defaultAbflussbeiwertId);

        selection.AvailableDachflächen = selection.AvailableDachflächen.Concat(new[] {neueDachfläche});

        selection.SelectedDachflächen = new[] {neueDachfläche};
      }
    }

    private void OnDeleteDachfläche()
    {
      // ReSharper disable once PossibleMultipleEnumeration
      Dachfläche? dachfläche = TryGetSelectedDachfläche();
      if (dachfläche != null)
      {
        var selection = _getDachflächenSelection();
        // ReSharper disable once PossibleMultipleEnumeration
        if (selection.AvailableDachflächen.Contains(dachfläche))
        {
          // The selection is emptied before the list shrinks, so it never refers to an area that
          // is no longer available.
          selection.SelectedDachflächen = Array.Empty<Dachfläche>();
          selection.AvailableDachflächen =
            // ReSharper disable once PossibleMultipleEnumeration
            selection.AvailableDachflächen.Except(new[] {dachfläche}).ToArray();
        }

        // The removal is reported for the selected area even when it was not found in the
        // available list.
        _raiseDachflächeRemovedEvent(dachfläche);
      }
    }

    private bool CanDeleteDachfläche()
    {
      return CanGetSelectedDachfläche();
    }

    private void OnPlaceRoofDrains()
    {
      var selectedDachfläche = TryGetSelectedDachfläche();
      if (_openRoofDrainsPlacementDialogCallback != null && selectedDachfläche != null)
      {
        _openRoofDrainsPlacementDialogCallback(selectedDachfläche);
      }
    }

    /// <summary>
    /// Enabled only in a floor plan with an area selected. Executing still does nothing when no
    /// dialog callback was given.
    /// </summary>
    private bool CanPlaceRoofDrains()
    {
      return CanGetSelectedDachfläche() && _istGrundriss;
    }

    private bool CanGetSelectedDachfläche()
    {
      return TryGetSelectedDachfläche() != null;
    }

    /// <summary>
    /// The delete and place-roof-drains commands are refreshed here. Their checks read the selection again.
    /// </summary>
    public void RaiseCanExecuteChanged()
    {
      DeleteCommand.RaiseCanExecuteChanged();
      PlaceRoofDrainsCommand.RaiseCanExecuteChanged();
    }
  }
}
