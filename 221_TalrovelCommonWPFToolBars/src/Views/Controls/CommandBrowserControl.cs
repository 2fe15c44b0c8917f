/*
 * Shows the commands registered in ToolBarService as a category list and a command list, and lets
 * the user run a command by double-click or drag its ID out as a copy. The list can be narrowed by
 * text and by hiding commands already used in toolbars or the menu. Categories is rebuilt on every
 * read, so the setters of FilterText, ExcludeToolbarItems and ExcludeMenuItems raise a change
 * notice for it, which makes the bound list query again. Dragging uses two handlers: a mouse press
 * records the start point and the ID of the item under the pointer, and a mouse move starts the
 * drag once the pointer has moved far enough.
 */
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Ui.Wpf.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Talrovel.Common.WPF.ToolBars.Views.Controls
{
    /// <summary>Interaktionslogik für CommandBrowserControl.xaml</summary>
    public partial class CommandBrowserControl: UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ID of the item last pressed in the command list; a press that misses an item clears it,
        /// so the next mouse move drags nothing.
        /// </summary>
        private string? _commandId;
        private bool _excludeMenuItems;
        private bool _excludeToolbarItems;
        private string? _filterText;
        /// <summary>
        /// Press position relative to the list box, compared against the pointer in
        /// PreviewMouseMove.
        /// </summary>
        private Point _startPoint;

        #region Construktor

        /// <summary>Initialisiert eine neue Instanz von <see cref="CommandBrowserControl"/>.</summary>
        public CommandBrowserControl()
        {
            InitializeComponent();
            InitializeComponent();
            ClearFilterCommand = new DelegateCommand(ClearFilter);
            // An empty property name tells WPF bindings that every property changed, so all of
            // them read their values again.
            OnPropertyChanged(string.Empty);
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Filters by a case-insensitive substring of DisplayName, where a null or empty filter
        /// keeps everything; for example "sa" keeps "Save" and "Save As" but drops "Open". Sorting
        /// by category and then by name before grouping puts the groups in category order with
        /// names sorted inside each group. Each group's Key is the category, which the category
        /// list displays.
        /// </summary>
        public IEnumerable<object> Categories =>
            ToolBarService.Instance.ToolBarControls.Values
                .Where(
                       item => (
                                   string.IsNullOrEmpty(_filterText) ||
                                   item.DisplayName.ToLower().Contains(_filterText!.ToLower())
                               ) &&
                               (
                                   !_excludeToolbarItems || !Model.ToolbarSet.GetIsControlUsedInToolbars(item)
                               ) &&
                               (
                                   !_excludeMenuItems || !Model.ToolbarSet.GetIsControlUsedInMenu(item)
                               )
                      )
                .OrderBy(item => item.Categorie)
                .ThenBy(item => item.DisplayName)
                .GroupBy(item => item.Categorie)
                .Select(grouping => grouping);

        public ICommand ClearFilterCommand { get; }

        public bool ExcludeMenuItems
        {
            get => _excludeMenuItems;
            set
            {
                if(_excludeMenuItems == value)
                {
                    return;
                }

                _excludeMenuItems = value;
                OnPropertyChanged(nameof(ExcludeMenuItems));
                // Categories has no setter, so raising its notice here is what makes the list
                // apply the new flag.
                OnPropertyChanged(nameof(Categories));
            }
        }

        public bool ExcludeToolbarItems
        {
            get => _excludeToolbarItems;
            set
            {
                if(_excludeToolbarItems == value)
                {
                    return;
                }

                _excludeToolbarItems = value;
                OnPropertyChanged(nameof(ExcludeToolbarItems));
                OnPropertyChanged(nameof(Categories));
            }
        }

        public string? FilterText
        {
            get => _filterText;
            set
            {
                if(_filterText == value)
                {
                    return;
                }

                _filterText = value;
                OnPropertyChanged(nameof(FilterText));
                OnPropertyChanged(nameof(Categories));
            }
        }

        /// <summary>
        /// Filled by the binding on the command list's selected item; it raises no change notice of
        /// its own.
        /// </summary>
        public ToolBarControl? SelectedItem { get; set; }

        #endregion

        /// <summary>Löst das PropertyChanged Event aus.</summary>
        /// <param name="propertyName">Der Name der Eigenschaft.</param>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Goes through the property so the text box and the list both update; an empty string
        /// passes the IsNullOrEmpty test, so nothing is filtered.
        /// </summary>
        private void ClearFilter() => FilterText = string.Empty;

        /// <summary>
        /// A toggle item only has IsChecked flipped, and the early return keeps it out of the
        /// button branch. Other button items run their command with their own parameter, and any
        /// other item does nothing.
        /// </summary>
        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if(SelectedItem is ToolBarToggleButton toggleButton)
            {
                toggleButton.IsChecked = !toggleButton.IsChecked;
                return;
            }

            if(SelectedItem is ToolBarButton button)
            {
                button.Command.Execute(button.CommandParameter);
            }
        }

        #region Drag and Drop

        private void ListBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var listBox = sender as global::Telerik.Windows.Controls.RadListBox;
            _startPoint = e.GetPosition(listBox);
            if(listBox is not null)
            {
                // If the press is not over a ToolBarControl item, _commandId is cleared.
                var control = DragDropHelper.GetDataFromItemsControl(listBox, _startPoint) as ToolBarControl;
                if(control is not null)
                {
                    _commandId = control.ID;
                }
                else
                {
                    _commandId = null;
                }
            }
        }

        private void ListBox_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var currentPoint = e.GetPosition(sender as IInputElement);
            var diff = _startPoint - currentPoint;

            // Both axes must exceed the system minimum, so a long sideways move with almost no
            // vertical movement does not start a drag.
            if(
               e.LeftButton == MouseButtonState.Pressed &&
               Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance &&
               Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance &&
               !string.IsNullOrEmpty(_commandId)
              )
            {
                // Drop targets read the "StudioToolBarControl" format and receive the command ID
                // string; the Copy effect leaves the command in the browser.
                DataObject obj = new("StudioToolBarControl", _commandId!);
                DragDrop.DoDragDrop(this, obj, DragDropEffects.Copy);
            }
        }

        #endregion
    }
}
