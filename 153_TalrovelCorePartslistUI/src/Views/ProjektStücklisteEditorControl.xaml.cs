/*
 * Joins the parts-list view model to the tabbed drawing control. It keeps two handle sets in the
 * drawing control, one for handles selected in the drawing and one for handles from the list, and
 * relays its zoom-all and handle-change events. It raises SelectedDocumentChanged when the
 * document tab or the view model's selected item changes. It subscribes to the view model's
 * SelectionChanged when the DataContext is set and unsubscribes from the old one. Two toggle
 * buttons hide the drawing row and the product-info column by setting them to zero size, and
 * remember the old size so it can be restored.
 */
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Partslist.UI.Views.Controls;
using Telerik.Windows.Controls;
using System.Drawing;

namespace Talrovel.Core.Partslist.UI.Views
{
    /// <summary>
    /// Interaction logic for ProjektStücklisteEditorControl.xaml
    /// </summary>
    public partial class ProjektStücklisteEditorControl : IDisposable
    {
        public readonly Color CadSelectionColor = Color.Green;
        public readonly Color StücklisteSelectionColor = Color.Magenta;

        /// <summary>
        /// Start at two star units, so re-checking before any uncheck still gives the panes a
        /// proportional size.
        /// </summary>
        private GridLength _oldHeightCadControlRow = new(2, GridUnitType.Star);
        private GridLength _oldWidthProductInfoColumn = new(2, GridUnitType.Star);
        public ProjektStücklisteEditorControl()
        {
            InitializeComponent();

            DataContextChanged += ProjektStücklisteEditorControl_DataContextChanged;
            TabbedCadSelectionControl.SelectedHandlesChanged += TabbedCadSelectionControlSelectedHandlesChanged;
            TabbedCadSelectionControl.ZoomAll += TabbedCadSelectionControl_ZoomAll;
            TabbedCadSelectionControl.TabControl.SelectionChanged += TabControl_SelectionChanged;
        }

        public ProjektStücklisteEditorControl(IDisposable viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Moving the handler from the old view model to the new one means only the current view
        /// model raises document changes here.
        /// </summary>
        private void ProjektStücklisteEditorControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is ProjektStücklisteEditorViewModel oldViewModel)
            {
                oldViewModel.SelectionChanged -= SelectionChanged;
            }
            if (e.NewValue is ProjektStücklisteEditorViewModel newViewModel)
            {
                newViewModel.SelectionChanged += SelectionChanged;
            }
        }

        public event EventHandler<DocumentChangedEventArgs> SelectedDocumentChanged;
        public event EventHandler SelectedHandlesChanged;

        public event EventHandler ZoomAll;

        public ContentPresenter ContentPresenter => TabbedCadSelectionControl.TabItemContent;

        public IEnumerable<string> HandlesSelectedInCadControl => TabbedCadSelectionControl.HandlesSelectedInCadControl;

        public IEnumerable<CadDocObjectsReference> HandlesSelectedInStücklisteControl => TabbedCadSelectionControl.HandlesSelectedInStücklisteControl;

        public string SelectedDocument => TabbedCadSelectionControl.TabControl.SelectedItem as string;

        public ProjektStücklisteEditorViewModel ViewModel => DataContext as ProjektStücklisteEditorViewModel;

        public void Dispose()
        {
            ViewModel?.Dispose();
        }

        public void Init(IDisposable viewModel)
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Returns false and changes nothing when the change is empty. Otherwise it merges the
        /// change into the drawing selection. For example, with A and B selected, deselecting B
        /// leaves A, and selecting B and C gives A, B, C. Duplicates are dropped by Distinct.
        /// Either way, the handles selected from the list are then cleared, so only the drawing
        /// selection remains.
        /// </summary>
        public bool OnCadControlSelectionChanged(CadControlSelectionChangedEventArgs args)
        {
            if (!args.ChangedSelection.Any())
            {
                return false;
            }

            if (args.IsDeselection)
            {
                var newSelection = TabbedCadSelectionControl.HandlesSelectedInCadControl
                                   .Where(handleSelectedInCadControl => !args.ChangedSelection.Contains(handleSelectedInCadControl))
                                   .ToList();

                TabbedCadSelectionControl.HandlesSelectedInCadControl = newSelection;
            }
            else
            {
                var newSelection = new List<string>();
                // A null current selection is treated as empty when adding.
                if (TabbedCadSelectionControl.HandlesSelectedInCadControl != null)
                {
                    newSelection.AddRange(TabbedCadSelectionControl.HandlesSelectedInCadControl);
                }
                newSelection.AddRange(args.ChangedSelection);

                TabbedCadSelectionControl.HandlesSelectedInCadControl = newSelection.Distinct();
            }

            TabbedCadSelectionControl.HandlesSelectedInStücklisteControl = Enumerable.Empty<CadDocObjectsReference>();

            return true;
        }

        /// <summary>
        /// The Gewerk argument is null when there is no view model or no selected item.
        /// </summary>
        protected void OnSelectedDocumentChanged()
        {
            SelectedDocumentChanged?.Invoke(this, new DocumentChangedEventArgs(SelectedDocument, ViewModel?.SelectedStück?.Stück.Gewerk));
        }

        private void CadControlToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CadControlRow.Height = _oldHeightCadControlRow;
        }

        /// <summary>
        /// Saves the current height before collapsing the row, so the size the user last set is
        /// restored later. The column handlers below follow the same rule.
        /// </summary>
        private void CadControlToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            _oldHeightCadControlRow = CadControlRow.Height;
            CadControlRow.Height = new GridLength(0);
        }

        private void ProductInfoToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            ProductInfoColumn.Width = _oldWidthProductInfoColumn;
        }

        private void ProductInfoToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            _oldWidthProductInfoColumn = ProductInfoColumn.Width;
            ProductInfoColumn.Width = new GridLength(0);
        }

        private void SelectionChanged(object sender, StückViewModel e)
        {
            OnSelectedDocumentChanged();
        }

        private void TabbedCadSelectionControl_ZoomAll(object sender, EventArgs e)
        {
            ZoomAll?.Invoke(this, e);
        }

        private void TabbedCadSelectionControlSelectedHandlesChanged(object sender, EventArgs e)
        {
            SelectedHandlesChanged?.Invoke(this, e);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnSelectedDocumentChanged();
        }

        /// <summary>
        /// Marked handled so the click does not bubble further. It then closes whatever window
        /// contains this control.
        /// </summary>
        private void ClosePartslistEditor_OnClick(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            Window.GetWindow(this)!.Close();
        }
    }
}
