/*
 * Hosts the product-sequence editor view. It connects the view model to the sequence tree, the
 * article grid, the faceted search result list and the embedded browser, and handles all drag and
 * drop between them. Each article drag carries a payload holding the dragged object and a
 * DropDetails record; the per-row drag-over handler fills in the target index, and the drop
 * handler reads it. After every drop, the selected sequence's model list is rebuilt from its view
 * models and the group is saved. Derivate changes re-run the view model's Initialize, and the
 * sheet selector rebuilds the facet set that feeds the search results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Common.WpfTelerik.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Facetten;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Studio.ProduktFolgenEditor.ViewModels;
using Talrovel.Studio.UI.WPF;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using Point = System.Windows.Point;

namespace Talrovel.Studio.ProduktFolgenEditor.Controls
{
    /// <summary>
    ///     Interaction logic for ProduktFolgenEditorControl.xaml
    /// </summary>
    public partial class ProduktFolgenEditorControl : UserControl, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Namen für Drop Position Feedback gefunden...
        /// DragBetweenItemsFeedback = Demo Projekt Telerik RadGridView for WPF/SL (GridViewExamples)
        /// https://github.com/telerik/xaml-sdk/blob/master/GridView/GridViewExamples/DragBetweenItems.xaml 03.2024
        /// </summary>
        private const string DropPositionFeedbackElementName = "DragBetweenItemsFeedback";

        /// <summary>
        /// Shared insertion marker for the article grid; it stays null until the deferred
        /// constructor callback creates it, which is why it is checked before being shown.
        /// </summary>
        private ContentPresenter _dropPositionFeedbackPresenter;
        /// <summary>
        /// Grid around the article grid, located once the control is in the tree; the marker is a
        /// child of it and is positioned in its coordinates.
        /// </summary>
        private Grid _dropPositionFeedbackPresenterHost;
        /// <summary>
        /// Set while AktiviereDerivate changes the combo selection in code, so the SelectionChanged
        /// handler does not also reinitialise for every item added.
        /// </summary>
        private bool _ignoreChanges;

        /// <summary>
        /// Plain cast of DataContext; it is null until a context is set, and every handler below
        /// reads through it.
        /// </summary>
        private ProduktFolgenEditorViewModel ProduktFolgenEditorViewModel => (ProduktFolgenEditorViewModel) DataContext;

        public ProduktFolgenEditorControl()
        {
            InitializeComponent();
            // Deferred through the dispatcher so it runs after construction, once the article grid
            // has a parent Grid that AttachDropPositionFeedback can find.
            ArtikelGridView.Dispatcher.BeginInvoke(new Action(() =>
            {
                _dropPositionFeedbackPresenter = new ContentPresenter
                {
                    Name = DropPositionFeedbackElementName,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    RenderTransformOrigin = new Point(0.5, 0.5)
                };
                // Builds the marker content, inserts it into the host grid and starts it hidden.
                AttachDropPositionFeedback();
            }));
            // The drag handlers are attached here and removed again in Dispose.
            SubscribeToDragDropEvents();
            // Each filter change replaces the view model's search results.
            FacetedSearchViewer.FacetedSearch.FilterChanged += FacetedSearch_FilterChanged;
            RalmeriaViewerControl.Loaded += RalmeriaViewerControl_Loaded;
            RalmeriaViewerControl.WebMessageReceived += RalmeriaViewerControl_WebMessageReceived;
            RalmeriaViewerControl.NavigationCompleted += RalmeriaViewerControl_NavigationCompleted;
        }

        private void RalmeriaViewerControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears any article selection from the browser whenever the browser control is
            // loaded.
            ProduktFolgenEditorViewModel.RalmeriaArticleSelection = null;
        }

        private void RalmeriaViewerControl_WebMessageReceived(object sender,
            Common.BrowserControl.Models.WebMessageReceivedEventArgs e)
        {
            // Reads the browser message as a string and stores it only when it parses as an
            // article-selection message; other message types and parse failures leave the current
            // selection unchanged.
            if (Common.BrowserControl.ralmeria.RalmeriaMessageConverter
                    .TryReadFromString(e.TryGetWebMessageAsString.Invoke(), out var myMessageType, out var exception) is
                Common.BrowserControl.ralmeria.RalmeriaArticleSelectionChangedEventArgs ralmeriaArticleSelection)
                ProduktFolgenEditorViewModel.RalmeriaArticleSelection = ralmeriaArticleSelection;
        }

        private void RalmeriaViewerControl_NavigationCompleted(object sender,
            Common.BrowserControl.Models.NavigationCompletedEventArgs e)
        {
            // Each completed navigation lets the view model re-evaluate its browser command.
            ProduktFolgenEditorViewModel.RefreshRalmeriaCommand();
        }

        /// <inheritdoc />
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // This is the dependency-property overload, separate from the INotifyPropertyChanged
            // overload further down.
            base.OnPropertyChanged(e);

            // Whenever a new view model arrives, it receives callbacks into this view: rebuilding
            // facets, expanding a group node and reading the grid selection.
            if (e.Property.Name == nameof(DataContext) && ProduktFolgenEditorViewModel != null)
            {
                // Passing this control as sender makes Selector_OnSelectionChanged take the sheet
                // index from the view model rather than from a combo box.
                ProduktFolgenEditorViewModel.InitFacets = () => { Selector_OnSelectionChanged(this, null); };
                ProduktFolgenEditorViewModel.ExpandProduktfolgenGruppe = ExpandProduktfolgenGruppe;
                ProduktFolgenEditorViewModel.GetSelectedArticleViewModels =
                    () => ArtikelGridView.SelectedItems.OfType<ArtikelViewModel>();
            }
        }

        /// <summary>
        /// Finds the generated tree container for the group item and expands it.
        /// </summary>
        private void ExpandProduktfolgenGruppe(BauteilViewModel produktfolgenGruppe)
        {
            (ProduktFolgenTreeView.ItemContainerGenerator.ContainerFromItem(produktfolgenGruppe) as
                RadTreeViewItem).IsExpanded = true;
        }

        private void SubscribeToDragDropEvents()
        {
            // The article grid is both a drag source, for reordering, and the drop target; the
            // per-row drag-over handler is attached separately in RowLoaded.
            DragDropManager.AddDragInitializeHandler(ArtikelGridView, OnDragInitializeFromGridView);
            DragDropManager.AddDropHandler(ArtikelGridView, OnArtikelDrop);
            DragDropManager.AddDragDropCompletedHandler(ArtikelGridView, OnDragDropCompleted);

            // The search result list is only a source; its items are dropped on the article grid.
            DragDropManager.AddDragInitializeHandler(FacetErgebnisView, OnDragInitializeFromFacetSearchResult);
            DragDropManager.AddDragDropCompletedHandler(FacetErgebnisView, OnDragDropCompleted);

            // The tree handlers are registered with handledEventsToo set to true, so they still
            // run after the tree's built-in drag handling has marked the events handled.
            DragDropManager.AddDragOverHandler(ProduktFolgenTreeView, OnDragOverProduktFolgenTree, true);
            DragDropManager.AddDragDropCompletedHandler(ProduktFolgenTreeView, OnDragDropCompletedProduktFolgenTreeViewTree, true);
            DragDropManager.AddDragInitializeHandler(ProduktFolgenTreeView, AddDragInitializeHandlerProduktFolgenTreeViewTree, true);
        }

        /// <summary>
        /// Detaches the same drag handlers that SubscribeToDragDropEvents attached.
        /// </summary>
        public void Dispose()
        {
            DragDropManager.RemoveDragInitializeHandler(ArtikelGridView, OnDragInitializeFromGridView);
            DragDropManager.RemoveDropHandler(ArtikelGridView, OnArtikelDrop);
            DragDropManager.RemoveDragDropCompletedHandler(ArtikelGridView, OnDragDropCompleted);

            DragDropManager.RemoveDragInitializeHandler(FacetErgebnisView, OnDragInitializeFromFacetSearchResult);
            DragDropManager.RemoveDragDropCompletedHandler(FacetErgebnisView, OnDragDropCompleted);

            DragDropManager.RemoveDragOverHandler(ProduktFolgenTreeView, OnDragOverProduktFolgenTree);
            DragDropManager.RemoveDragDropCompletedHandler(ProduktFolgenTreeView, OnDragDropCompletedProduktFolgenTreeViewTree);
            DragDropManager.RemoveDragInitializeHandler(ProduktFolgenTreeView, AddDragInitializeHandlerProduktFolgenTreeViewTree);
        }

        /// <summary>
        /// Reordering sequences is refused unless every available derivate is selected; with fewer
        /// selected, the drag is cancelled and an error box is shown.
        /// </summary>
        private void AddDragInitializeHandlerProduktFolgenTreeViewTree(object sender, DragInitializeEventArgs e)
        {
            if (ProduktFolgenEditorViewModel.SelectedDerivates.Length < ProduktFolgenEditorViewModel.AvailableDerivate.Length)
            {
                MessageBox.Show("Um die Reihenfolge der Produktfolgen zu ändern, bitte alle Derivate auswählen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                e.Cancel = true;
            }
        }

        private void OnDragOverProduktFolgenTree(object sender, DragEventArgs e)
        {
            // The tree's own drag data holds the dragged items and the node under the mouse.
            var dragDropOptions =
                DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;

            if (dragDropOptions?.DropTargetItem == null)
            {
                return;
            }

            // Starts from None so every early return below blocks the drop; only the full check at
            // the end allows a move.
            dragDropOptions.DropAction = DropAction.None;

            try
            {
                // Group nodes can never be moved.
                if (dragDropOptions.DraggedItems.OfType<BauteilViewModel>().Any())
                {
                    return;
                }

                if (dragDropOptions.DraggedItems.All(item => item is ProduktFolgeViewModel))
                {
                    // A sequence cannot be dropped onto itself.
                    if (dragDropOptions.DraggedItems.Contains(dragDropOptions.DropTargetItem.Item))
                    {
                        return;
                    }

                    // A target that is not a sequence, such as a group node, yields null and fails
                    // the next comparison.
                    var dtBauteilViewModel = (dragDropOptions.DropTargetItem.Item as ProduktFolgeViewModel)?.BauteilViewModel;
                    // Moves are allowed only inside the group of the first dragged sequence.
                    if (dragDropOptions.DraggedItems.OfType<ProduktFolgeViewModel>().First().BauteilViewModel != dtBauteilViewModel)
                    {
                        return;
                    }

                    dragDropOptions.DropAction = DropAction.Move;
                    // The drop is always placed before the target, so moving onto a node puts the
                    // dragged sequence in front of it.
                    dragDropOptions.DropPosition = DropPosition.BeforeDropTargetItem;
                }
            }
            finally
            {
                // Runs on every path so the drag visual reflects the action just decided,
                // including None.
                dragDropOptions.UpdateDragVisual();
            }
        }

        private void OnDragDropCompletedProduktFolgenTreeViewTree(object sender, DragDropCompletedEventArgs e)
        {
            var dragDropOptions =
                DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;

            if (dragDropOptions != null)
            {
                // After the tree has moved the items, the group's model list is rebuilt in the
                // current order of its active sequence view models and saved with true.
                var dragBauteilViewModel = dragDropOptions.DraggedItems.OfType<ProduktFolgeViewModel>().FirstOrDefault()?.BauteilViewModel;
                if (dragBauteilViewModel == null)
                {
                    return;
                }
                IEnumerable<Produktfolge> activeProduktfolgen = dragBauteilViewModel.AktiveProduktFolgeViewModels
                    .Select(p => p.Produktfolge);
                dragBauteilViewModel.AktiveProduktfolgenGruppe.Produktfolgen.Clear();
                dragBauteilViewModel.AktiveProduktfolgenGruppe.Produktfolgen.AddRange(activeProduktfolgen);
                ProduktFolgenEditorViewModel.SaveProduktfolgenGruppe(dragBauteilViewModel.AktiveProduktfolgenGruppe, true);
            }
        }

        private void OnDragInitializeFromGridView(object sender, DragInitializeEventArgs e)
        {
            // The drag may start on a child element of a row, so the code walks up to the owning
            // row; grabs on the row resize handle are ignored.
            var row = e.OriginalSource as GridViewRow ??
                      ((e.OriginalSource as FrameworkElement))?.ParentOfType<GridViewRow>();
            if (row == null || row.Name == "PART_RowResizer")
            {
                return;
            }

            var draggedItem = row.Item;
            SetDragPayload(draggedItem, e);
        }

        /// <summary>
        /// The payload keys "DraggedItem" and "DropDetails" are what OnRowDragOver and
        /// OnArtikelDrop read back. The dragged item is a single ArtikelViewModel for grid drags
        /// and the search list's SelectedItems collection for search drags.
        /// </summary>
        private void SetDragPayload(object draggedItem, DragInitializeEventArgs e)
        {
            var drag = new DropDetails();
            drag.CurrentDraggedItem = draggedItem;

            IDragPayload payload = DragDropPayloadManager.GeneratePayload(null);
            payload.SetData("DraggedItem", draggedItem);
            payload.SetData("DropDetails", drag);

            e.Data = payload;
            e.DragVisual = new DragVisual
            {
                Content = drag,
                ContentTemplate = ArtikelGridView.Resources["DraggedItemTemplate"] as DataTemplate
            };

            // Keeps the drag visual at the same distance from the mouse as where the drag started.
            e.DragVisualOffset = e.RelativeStartPoint;
            e.AllowedEffects = DragDropEffects.All;
        }

        private void OnDragInitializeFromFacetSearchResult(object sender, DragInitializeEventArgs e)
        {
            // Dropped articles always go into the selected sequence, so a drag is cancelled when
            // no sequence is selected.
            if (ProduktFolgenEditorViewModel.SelectedProduktFolgeViewModel == null)
            {
                e.Cancel = true;
                return;
            }

            var sender1 = (RadListBox)sender;
            var multipleItems = sender1.SelectedItems;
            SetDragPayload(multipleItems, e);
        }

        /// <summary>
        /// Runs for each grid row under the mouse. It records the target row and computes
        /// DropIndex, the position that OnArtikelDrop uses after removing the dragged item.
        /// </summary>
        private void OnRowDragOver(object sender, DragEventArgs e)
        {
            var row = sender as GridViewRow;
            var dropDetails = DragDropPayloadManager.GetDataFromObject(e.Data, "DropDetails") as DropDetails;
            if (dropDetails == null || row == null)
            {
                return;
            }

            // OnArtikelDrop appends instead of inserting when this was never set, meaning no row
            // was passed over.
            dropDetails.CurrentDraggedOverItem = row.DataContext;

            if (dropDetails.CurrentDraggedItem == dropDetails.CurrentDraggedOverItem)
            {
                //Kann nicht über sich selbst gedroppt werden
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                return;
            }

            // Whether the row's upper or lower half is under the mouse decides before or after.
            dropDetails.CurrentDropPosition = GetDropPositionFromPoint(e.GetPosition(row), row);

            var dropRowIdx = ArtikelGridView.Items.IndexOf(row.DataContext);
            var draggedIdx =
                ArtikelGridView.Items.IndexOf(DragDropPayloadManager.GetDataFromObject(e.Data, "DraggedItem"));

            // After the last row, the index stays at that row's index, which becomes the end of
            // the list once the dragged item has been removed; with four rows, dragging row 1
            // after row 3 gives DropIndex 3, and the item is appended to the three remaining rows.
            if ((dropRowIdx >= row.GridViewDataControl.Items.Count - 1) &&
                dropDetails.CurrentDropPosition == DropPosition.AfterDropTargetItem)
            {
                dropDetails.DropIndex = dropRowIdx;
                ShowDropPositionFeedbackPresenter(row, dropDetails.CurrentDropPosition);
                return;
            }

            // Removing an item above the target shifts the target up by one, so the index is
            // lowered in that case. Example with A,B,C,D, dragging A over C: 2 becomes 1; before
            // gives 1 (B,A,C,D) and after gives 2 (B,C,A,D). Dragging D over B leaves 1, and
            // before gives A,D,B,C. For a search drag, the dragged list is not a row, so its index
            // is -1 and the target index is also lowered by one.
            dropRowIdx = draggedIdx > dropRowIdx ? dropRowIdx : dropRowIdx - 1;
            dropDetails.DropIndex = dropDetails.CurrentDropPosition == DropPosition.BeforeDropTargetItem
                ? dropRowIdx
                : dropRowIdx + 1;

            ShowDropPositionFeedbackPresenter(row, dropDetails.CurrentDropPosition);
        }

        private void OnArtikelDrop(object sender, DragEventArgs e)
        {
            // The self-drop case in OnRowDragOver sets the effects to None, which ends the drop
            // here.
            if (e.Effects == DragDropEffects.None)
            {
                return;
            }

            var dropDetails = DragDropPayloadManager.GetDataFromObject(e.Data, "DropDetails") as DropDetails;
            if (dropDetails == null)
            {
                return;
            }

            // Reordering within the grid: the item is removed first, then inserted at the
            // precomputed DropIndex.
            if (dropDetails.CurrentDraggedItem is ArtikelViewModel viewModel)
            {
                ProduktFolgenEditorViewModel.SelectedArtikelViewModels.Remove(viewModel);
                ProduktFolgenEditorViewModel.SelectedArtikelViewModels.Insert(dropDetails.DropIndex, viewModel);

                SetProduktfolgeModel();

                return;
            }


            // Any other payload comes from the search list and is its SelectedItems collection.
            var selection = ((IList)dropDetails.CurrentDraggedItem).Cast<FacetErgebnisViewModel>();

            var existingArticles = new List<string>();
            foreach (var facetErgebnisViewModel in selection)
            {
                // Articles already in the sequence, compared by DatanormLink, are skipped and
                // collected for the warning shown below.
                var any = ProduktFolgenEditorViewModel.SelectedArtikelViewModels.Any(a =>
                    a.DatanormLink == facetErgebnisViewModel.DatanormLink);
                if (any)
                {
                    existingArticles.Add(facetErgebnisViewModel.DatanormLink.ToString());
                    continue;
                }

                var artikelViewModel =
                    ProduktFolgenEditorViewModel.AddAndCreateArtikelViewModel(
                        facetErgebnisViewModel.DatanormLink ?? DatanormLink.Empty);
                if (dropDetails.CurrentDraggedOverItem == null)
                {
                    ProduktFolgenEditorViewModel.SelectedArtikelViewModels.Add(artikelViewModel);
                }
                else
                {
                    // DropIndex was lowered by one in OnRowDragOver for search drags, and the +1
                    // here restores the target position; for example, before row 2 gives DropIndex
                    // 1 and an insert at 2.
                    ProduktFolgenEditorViewModel.SelectedArtikelViewModels.Insert(dropDetails.DropIndex + 1,
                        artikelViewModel);
                }
            }

            // Runs even when every article was a duplicate; saving happens afterwards in
            // OnDragDropCompleted.
            SetProduktfolgeModel();

            if (existingArticles.Any())
            {
                MessageBox.Show(
                    $"Folgende Artikel wurden nicht eingefügt, da schon enthalten: '{string.Join(", \n", existingArticles)}'",
                    "Warnung", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Rewrites the selected sequence's product list from its article view models, keeping
        /// their current order. Callers must have a selected sequence, which the search drag
        /// ensures by cancelling otherwise.
        /// </summary>
        private void SetProduktfolgeModel()
        {
            var activeProduktfolge = ProduktFolgenEditorViewModel.SelectedProduktFolgeViewModel;
            IEnumerable<ProduktfolgeItem> produkte = activeProduktfolge.ArtikelViewModels
                .Select(a => a.ProduktfolgeItem);
            activeProduktfolge.Produktfolge.Produkte.Clear();
            activeProduktfolge.Produktfolge.Produkte.AddRange(produkte);
        }

        /// <summary>
        /// Called for drags from both the article grid and the search list, whether or not they
        /// were dropped. It hides the marker and saves the selected group with false.
        /// </summary>
        private void OnDragDropCompleted(object sender, DragDropCompletedEventArgs e)
        {
            HideDropPositionFeedbackPresenter();
            SaveSelectedProduktfolgenGruppe();
        }

        private void SaveSelectedProduktfolgenGruppe()
        {
            ProduktFolgenEditorViewModel.SaveProduktfolgenGruppe(ProduktFolgenEditorViewModel.SelectedBauteilViewModel
                .AktiveProduktfolgenGruppe, false);
        }

        /// <summary>
        /// The position is relative to the row. With a row height of 30, Y 12 gives before and Y 20
        /// gives after; Inside is returned only for a null row, which OnRowDragOver never passes.
        /// </summary>
        private DropPosition GetDropPositionFromPoint(Point absoluteMousePosition, GridViewRow row)
        {
            if (row != null)
            {
                return absoluteMousePosition.Y < row.ActualHeight / 2 //Above Middle of row
                    ? DropPosition.BeforeDropTargetItem
                    : DropPosition.AfterDropTargetItem;
            }

            return DropPosition.Inside;
        }

        private void ProduktFolgenTreeView_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected sequence only when the view model allows it.
            if (e.Key.Equals(Key.Delete) && ProduktFolgenEditorViewModel.CanDeleteSelectedProduktFolge())
                ProduktFolgenEditorViewModel.DeleteSelectedProduktFolge();
        }

        private void ArtikelGridView_OnRowLoaded(object sender, RowLoadedEventArgs e)
        {
            // Only data rows get the drag-over handler.
            if (e.Row is GridViewHeaderRow || e.Row is GridViewNewRow || e.Row is GridViewFooterRow)
            {
                return;
            }

            var row = e.Row as GridViewRow;
            InitializeRowDragAndDrop(row);
        }

        private void FacetedSearch_FilterChanged(object sender, EventArgs e)
        {
            // Every filtered product becomes a search result view model; if any link in the chain
            // is null, the list becomes empty instead of null.
            var produktViewModels = FacetedSearchViewer?.FacetedSearch?.FilteredItems?.Cast<IProdukt>()
                .Select(produkt => new FacetErgebnisViewModel(produkt));
            ProduktFolgenEditorViewModel.FacetErgebnisViewModels =
                produktViewModels ?? Enumerable.Empty<FacetErgebnisViewModel>();
        }

        private void InitializeRowDragAndDrop(GridViewRow row)
        {
            if (row == null)
            {
                return;
            }

            // Rows can be loaded more than once, so the handler is removed before it is added to
            // keep it attached only once.
            DragDropManager.RemoveDragOverHandler(row, OnRowDragOver);
            DragDropManager.AddDragOverHandler(row, OnRowDragOver);
        }

        /// <summary>
        /// The marker has the row's width and is moved to the row's upper or lower edge through a
        /// translate transform in host coordinates.
        /// </summary>
        private void ShowDropPositionFeedbackPresenter(GridViewRow row, DropPosition lastRowDropPosition)
        {
            if (!IsDropPositionFeedbackAvailable())
            {
                return;
            }

            var offset = GetDropPositionFeedbackOffset(row, lastRowDropPosition);

            _dropPositionFeedbackPresenter.Visibility = Visibility.Visible;
            _dropPositionFeedbackPresenter.Width = row.ActualWidth;
            _dropPositionFeedbackPresenter.RenderTransform = new TranslateTransform {Y = offset.Y, X = offset.X};
        }

        private bool IsDropPositionFeedbackAvailable()
        {
            return _dropPositionFeedbackPresenterHost != null && _dropPositionFeedbackPresenter != null;
        }

        /// <summary>
        /// Takes the row's top-left corner in host coordinates and moves it down by the row height
        /// for after. It then raises the result by half the marker height so the marker is centred
        /// on the edge; for a row at Y 60 with height 30, after gives 90 - 4 = 86.
        /// </summary>
        private Point GetDropPositionFeedbackOffset(GridViewRow row, DropPosition dropPosition)
        {
            var offset = new Point
            {
                Y = row.TransformToVisual(_dropPositionFeedbackPresenterHost).Transform(new Point(0, 0)).Y,
                X = row.TransformToVisual(_dropPositionFeedbackPresenterHost).Transform(new Point(0, 0)).X
            };

            if (dropPosition == DropPosition.AfterDropTargetItem)
            {
                offset.Y += row.ActualHeight;
            }

            offset.Y -= _dropPositionFeedbackPresenter.ActualHeight / 2;
            return offset;
        }

        private void AttachDropPositionFeedback()
        {
            // The nearest Grid above the article grid hosts the marker.
            _dropPositionFeedbackPresenterHost = ArtikelGridView.ParentOfType<Grid>();
            if (_dropPositionFeedbackPresenterHost != null)
            {
                _dropPositionFeedbackPresenter.Content = CreateDefaultDropPositionFeedback();
                // The marker is added only if no element with its name is found, so it is not
                // added twice.
                if (_dropPositionFeedbackPresenterHost != null &&
                    _dropPositionFeedbackPresenterHost.FindName(_dropPositionFeedbackPresenter.Name) == null)
                {
                    _dropPositionFeedbackPresenterHost.Children.Add(_dropPositionFeedbackPresenter);
                }
            }

            HideDropPositionFeedbackPresenter();
        }

        private void HideDropPositionFeedbackPresenter()
        {
            // Resetting the transform and collapsing the marker after each drag leaves no marker
            // behind.
            _dropPositionFeedbackPresenter.RenderTransform = new TranslateTransform {X = 0, Y = 0};
            _dropPositionFeedbackPresenter.Visibility = Visibility.Collapsed;
        }

        private static UIElement CreateDefaultDropPositionFeedback()
        {
            // An 8-pixel-high strip with a dot in the first 8-pixel column and a 2-pixel line
            // filling the rest.
            var panel = new Grid
            {
                Height = 8,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                IsHitTestVisible = false,
                VerticalAlignment = VerticalAlignment.Stretch,
            };

            panel.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(8)});
            panel.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(100, GridUnitType.Star)});

            var endPoint = new Ellipse
            {
                Stroke = new SolidColorBrush(Colors.Orange),
                StrokeThickness = 2,
                Fill = new SolidColorBrush(Colors.Orange),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Width = 8,
                Height = 8
            };

            var line = new Rectangle
            {
                Fill = new SolidColorBrush(Colors.Orange),
                RadiusX = 2,
                RadiusY = 2,
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Height = 2
            };

            Grid.SetColumn(endPoint, 0);
            Grid.SetColumn(line, 1);
            panel.Children.Add(endPoint);
            panel.Children.Add(line);

            // A high z-index keeps the marker above the grid rows inside the host grid.
            Panel.SetZIndex(panel, 10000);

            return panel;
        }

        private void ArtikelGridView_OnDeleted(object sender, GridViewDeletedEventArgs e)
        {
            // Rows removed in the grid are passed on to the view model, which removes the
            // articles.
            ProduktFolgenEditorViewModel.DeleteArtikelViewModels(e.Items.OfType<ArtikelViewModel>());
        }

        private void ProduktFolgenTreeView_OnPreviewEdited(object sender, RadTreeViewItemEditedEventArgs e)
        {
            // The new value is read as a sequence view model whose DisplayName already holds the
            // edited name.
            var viewModel = (ProduktFolgeViewModel) e.NewValue;
            var canRename = ProduktFolgenEditorViewModel.CanRenameActiveProduktfolge(viewModel);
            if (!canRename)
            {
                MessageBox.Show(
                    $"Bitte prüfen Sie den Namen {viewModel.DisplayName} der Produktfolge. Enthält der Name mindestens ein Zeichen und ist noch nicht vergeben?");
            }

            // The edit is marked handled only when the name is rejected; an accepted rename
            // proceeds to OnEdited, which saves.
            e.Handled = !canRename;
        }

        private void ProduktFolgenTreeView_OnEdited(object sender, RadTreeViewItemEditedEventArgs e)
        {
            SaveSelectedProduktfolgenGruppe();
        }

        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When sent by a combo box, the sheet index is its selected item; when called through
            // InitFacets, the index comes from the view model. The index selects the facet set
            // from FacetsDefinitions.Facets.
            var selectedIndex = sender is TalrovelComboBox comboBox
                ? (int) comboBox.SelectedItem
                : ProduktFolgenEditorViewModel.SelectedBlatt;

            //Damit nach dem setzen der Facetten nicht direkt FilterChanged ausgelöst wird. 
            //Ansonsten wäre ein Produktsuchergebnis immer leer.
            try
            {
                ProduktFolgenEditorViewModel.SelectedBlatt = 0;

                FacetedSearchViewer.Facets.Clear();
                FacetedSearchViewer.FacetedSearch.AddFacetRange(
                    FacetsDefinitions.Facets[selectedIndex]);

            }
            finally
            {
                // Restoring the sheet index in finally means it returns even if building the
                // facets throws.
                ProduktFolgenEditorViewModel.SelectedBlatt = selectedIndex;
            }
        }

        private void DerivateComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while AktiviereDerivate changes the selection, because that method
            // initialises once itself afterwards.
            if (_ignoreChanges)
            {
                return;
            }

            ProduktFolgenEditorViewModel.SelectedDerivates = DerivateComboBox.SelectedItems.OfType<Derivat>().ToArray();
            ProduktFolgenEditorViewModel.Initialize();
        }

        /// <summary>
        /// Replaces the combo selection with the given derivates, and then updates the view model
        /// and initialises it exactly once.
        /// </summary>
        public void AktiviereDerivate(Derivat[] derivats)
        {
            _ignoreChanges = true;
            try
            {
                DerivateComboBox.SelectedItems.Clear();
                foreach (var derivat in derivats)
                {
                    DerivateComboBox.SelectedItems.Add(derivat);
                }
            }
            finally
            {
                _ignoreChanges = false;
            }

            ProduktFolgenEditorViewModel.SelectedDerivates = DerivateComboBox.SelectedItems.OfType<Derivat>().ToArray();
            ProduktFolgenEditorViewModel.Initialize();
        }

        private void DerivateComboBox_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ProduktFolgenEditorViewModel != null)
            {
                // Selects the view model's first derivate in the combo; if this raises
                // SelectionChanged, the view model is reinitialised from it.
                DerivateComboBox.SelectedItem = ProduktFolgenEditorViewModel.SelectedDerivates.FirstOrDefault();
            }
        }

        private void DerivatCheckBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // When a derivate checkbox gains focus and does not belong to the selected sequence,
            // the code selects the active sequence that owns it.
            var derivatViewModel = (DerivatViewModel) (sender as FrameworkElement).DataContext;
            if (ProduktFolgenEditorViewModel.SelectedProduktFolgeViewModel?.Derivates?.Contains(derivatViewModel) ??
                false)
            {
                return;
            }

            // Expects at most one active sequence per derivate, since SingleOrDefault throws on
            // two; when none owns it, the selection is cleared.
            ProduktFolgenEditorViewModel.SelectedItem = ProduktFolgenEditorViewModel.BauteilViewModels
                .SelectMany(bvm => bvm.AktiveProduktFolgeViewModels)
                .SingleOrDefault(vm => vm.Derivates.Contains(derivatViewModel));
        }

        private void AktiviereDefaultDerivat(object sender, RoutedEventArgs e)
        {
            // Only the view model's default derivate stays active.
            AktiviereDerivate(new[] {ProduktFolgenEditorViewModel.DefaultDerivat});
        }

        private void AktiviereAlleDerivate(object sender, RoutedEventArgs e)
        {
            // Selecting all derivates is also the state that tree reordering requires.
            AktiviereDerivate(ProduktFolgenEditorViewModel.AvailableDerivate);
        }

        private void Kopieren(object sender, RoutedEventArgs e)
        {
            // The articles selected in the grid go to the clipboard.
            ProduktFolgenEditorViewModel.Copy();
        }

        private void Einfügen(object sender, RoutedEventArgs e)
        {
            if (ProduktFolgenEditorViewModel.CanPaste())
                ProduktFolgenEditorViewModel.Paste();
        }

        private void CsvImportieren(object sender, RoutedEventArgs e)
        {
            // The articles of the file go into the selected sequence.
            if (ProduktFolgenEditorViewModel.SelectedProduktFolgeViewModel != null)
                ProduktFolgenEditorViewModel.ImportCsv();
        }

        private void CsvExportieren(object sender, RoutedEventArgs e)
        {
            ProduktFolgenEditorViewModel.ExportCsv();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns and raises PropertyChanged only when the value differs under the default
        /// comparer, and returns whether it changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
