using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Ui.Wpf.Services;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle
{
  /// <summary>
  /// Base for grid templates that keep the grid selection in step with SelectedTeilstrecken on the
  /// enclosing table control, in both directions, without the two updates triggering each other.
  /// </summary>
  public abstract class TeilstreckenTabelleTemplateBasisControl : UserControl
  {
    /// <summary>
    /// Set while this class changes the selection itself, so the resulting selection events are not
    /// echoed back.
    /// </summary>
    private bool _ignoreOnSelectionChangedEvent;
    private bool _dataContextHasBeenChanged;
    private bool _isGridCompletelyLoaded;


    protected abstract RadGridView GetGridViewControl();

    /// <summary>
    /// Throws unless exactly one TeilstreckenTabellenControl is among the visual parents.
    /// </summary>
    private TeilstreckenTabellenControl GetTeilstreckenTabellenControl() =>
      this.GetVisualParentsOfType<TeilstreckenTabellenControl>().Single();


    protected void TeilstreckenGrid_OnLoaded(object sender, RoutedEventArgs e)
    {
      // Selection events from the user are ignored until the dispatcher has finished the load
      // pass.
      _isGridCompletelyLoaded = false;
      RadGridView gridView = GetGridViewControl();

      try
      {
        _ignoreOnSelectionChangedEvent = true;
        // Applying the style may change the selection; those changes must not be written back to
        // the table control.
        gridView.SetErgebnisStyle();
      }
      finally
      {
        _ignoreOnSelectionChangedEvent = false;
      }

      if (gridView.SelectedItem != null)
        UpdateSelectionOfView();

      // Runs after the queued loading work, so selection events raised while the grid fills are
      // still dropped.
      Dispatcher.BeginInvoke(new Action(OnAfterOnLoaded));
    }

    private void OnAfterOnLoaded()
    {
      _isGridCompletelyLoaded = true;
      _dataContextHasBeenChanged = false;
    }

    internal void UpdateSelectionOfView()
    {
      if (_ignoreOnSelectionChangedEvent)
        return;

      if (DataContext == null)
        return;

      RadGridView gridView = GetGridViewControl();
      // Saves the flag so a nested call restores it instead of clearing it early.
      bool ignoreExternalEvent = _ignoreOnSelectionChangedEvent;

      try
      {
        _ignoreOnSelectionChangedEvent = true;

        BindingExpression bindingExpr = BindingOperations.GetBindingExpression(gridView, RadGridView.ItemsSourceProperty);
        // Refreshes the grid items first, so the selected view models are looked up in the current
        // list.
        bindingExpr?.UpdateTarget();

        // Taken into an array before clearing, so the lookup does not run again while the
        // selection is changing.
        TeilstreckeErgebnisViewModel[] teilstreckenViewModels = TryGetTeilstreckenViewModels(GetTeilstreckenTabellenControl().SelectedTeilstrecken).ToArray();
        gridView.SelectedItems.Clear();

        foreach (TeilstreckeErgebnisViewModel vm in teilstreckenViewModels)
          gridView.SelectedItems.Add(vm);

        if (gridView.SelectedItem != null)
        {
          var index = gridView.Items.IndexOf(gridView.SelectedItem);

          // Scrollt sowohl horizontal als auch vertikal
          gridView.BringIndexIntoView(index);

          // Scrollt nur vertikal
          gridView.ScrollIntoView(gridView.SelectedItem);

          // Ohne diese explizite Anweisung wird die SelektionsHighlightung nicht aktualisiert und bleibt fix auf der Teilstrecke des SelectedItem
          // der DataGrid wird erst aktualisiert wenn der User die Maus bewegt und das View ohne Haupt-Tabelle neu gezeichnet wird.
          gridView.UpdateLayout();
        }
      }
      finally
      {
        _ignoreOnSelectionChangedEvent = ignoreExternalEvent;
      }
    }

    private IEnumerable<TeilstreckeErgebnisViewModel> TryGetTeilstreckenViewModels(IEnumerable<Teilstrecke> teilstrecken)
    {
      // Returns nothing when the data context has no result collection, so the grid ends up with
      // no selection.
      if (!(DataContext is ITeilstreckeErgebnisViewModelCollection teilstreckeErgebnisViewModelCollection) ||
          teilstreckeErgebnisViewModelCollection.TeilstreckenViewModels == null ||
          teilstrecken == null)
        return Enumerable.Empty<TeilstreckeErgebnisViewModel>();

      // Matches by section id rather than by reference; sections without a view model are dropped.
      return teilstrecken
        .Select(ts => teilstreckeErgebnisViewModelCollection.TeilstreckenViewModels.FirstOrDefault(vm =>
          vm.Teilstrecke.TeilstreckenId == ts.TeilstreckenId)).Where(svm => svm != null);
    }

    protected void TeilstreckenErgebnisView_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
    {
      if (_ignoreOnSelectionChangedEvent)
        return;

      if (!_isGridCompletelyLoaded)
        return;

      // The first selection change after a new data context comes from the grid refilling, so the
      // external selection is applied again instead of being overwritten.
      if (_dataContextHasBeenChanged)
      {
        _dataContextHasBeenChanged = false;
        UpdateSelectionOfView();
        return;
      }

      if (DataContext == null)
        return;

      RadGridView gridView = GetGridViewControl();
      bool ignoreExternalEvent = _ignoreOnSelectionChangedEvent;

      try
      {
        _ignoreOnSelectionChangedEvent = true;
        // Only result view models count; the array replaces the whole external selection, which
        // can be empty.
        Teilstrecke[] selectedItems = gridView.SelectedItems.OfType<TeilstreckeErgebnisViewModel>().Select(vm => vm.Teilstrecke).ToArray();
        TeilstreckenTabellenControl tabellenTemplateControl = GetTeilstreckenTabellenControl();
        tabellenTemplateControl.SelectedTeilstrecken = selectedItems;

        // Scrolls to the first newly added item only; a deselection does not scroll.
        if (e.AddedItems.Any())
          gridView.ScrollIntoView(e.AddedItems[0]);
      }
      finally
      {
        _ignoreOnSelectionChangedEvent = ignoreExternalEvent;
      }
    }

    protected void TeilstreckenGrid_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // Setting the data context to null does not count as a change.
      _dataContextHasBeenChanged = e.NewValue != null;
    }

    /// <summary>
    /// Event wird ausgelöst wenn Cursor über den Text ZIELTEILSTRECKE, INNERER_DM, vZulGes und vZul Columns bewegt wird
    /// Der Text wird abgeschnitten wenn der Text für diese Columns zu lang ist
    /// Dieses Event wird dafür benutzt um den ToolTip zu aktivieren
    /// </summary>
    protected void UIElement_OnIsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // Wenn der Mouse die TextBlock nicht direkt über sich hat, hier kein Sinn
      if (!(bool)e.NewValue)
        return;

      var textBlock = (TextBlock)sender;

      // Parent Column der TextBlock
      var gridViewCell = textBlock.ParentOfType<GridViewCell>();

      if (gridViewCell != null)
      {
        // Wenn der Cursor über den Text bewegt wird
        // und die Länge des Columns-Texts größer als die Columns-Breite,
        // das bedeutet dass der Text abgeschnitten wird
        var isTextTrimmed = textBlock.ActualWidth > gridViewCell.ActualWidth;

        // dann ist der ToolTip sichtbar, ansonsten unsichbar
        // Visibility=Collapsed im Tooltip sagt das ToolTip wird nur bei Focus angezeigt
        // Ohne diese If-Preperty wird das ToolTip auch als nicht abgeschnitten angezeigt wenn der Text scheinbar passt
        ((ToolTip)textBlock.ToolTip).Visibility = isTextTrimmed ? Visibility.Visible : Visibility.Collapsed;
      }
    }
  }
}
