/*
 * Code-behind for a WPF editor that changes the active toolbar set held by the ToolBarService
 * singleton: its toolbars, main menu, tool panels and status panels. Four radio buttons pick which
 * selector control becomes the DataContext of CommandList, so the list follows that selector. The
 * button handlers and drag-and-drop then change whichever ToolbarItemCollection CommandList
 * currently has as ItemsSource, by appending, inserting, removing or reordering items. The
 * constructor reads the service's active set, so that set must exist before the control is created
 * at run time.
 */
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Views.Controls
{
    /// <summary>
    /// Interaction logic for ToolbarEditorControl.xaml
    /// </summary>
    public partial class ToolbarEditorControl : UserControl
    {

        public ToolbarEditorControl()
        {
            InitializeComponent();
            // XAML bindings on this control resolve against the shared service.
            DataContext = ToolBarService.Instance;

            // The starting selections read the service's active set, so they run only at run time
            // and not in the designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ToolbarBox.SelectedItem = ToolBarService.Instance.ActiveToolbarSet.ToolBars.FirstOrDefault();
                MenuCommandBox.SelectedItem = ToolBarService.Instance.ActiveToolbarSet.MainMenu;
                ToolBarCommandBox.SelectedItem = ToolBarService.Instance.ActiveToolbarSet.ToolBars.FirstOrDefault();
                // Checked after the selectors have their items, so the command list starts on the
                // main menu.
                RbMenu.IsChecked = true;
            }
        }



        /// <summary>
        /// Selects a tool or status panel in the command editor
        /// </summary>
        /// <param name="panel">The panel to select</param>
        public void SetSelectedItem(ToolbarItemCollection panel)
        {
            // Switches to the commands tab first so the chosen panel is visible.
            TcMain.SelectedItem = TiCommands;
            // Any panel that is not a TalrovelStatusPanel is treated as a tool panel.
            if (panel is TalrovelStatusPanel)
            {
                RbStatusPanels.IsChecked = true;
                StatusPanelsCommandBox.SelectedItem = panel;
            }
            else
            {
                RbToolPanels.IsChecked = true;
                ToolPanelsCommandBox.SelectedItem = panel;
            }
        }

        #region Commandlist Actions

        /// <summary>
        /// Moves the selected item by removing it and reinserting it at the target index. For
        /// [A,B,C] with A moving down, the index is 1: removing A gives [B,C], and inserting at 1
        /// gives [B,A,C]. An index of -1, or one equal to Count, leaves the list unchanged. That
        /// covers moving the first item up or the last item down.
        /// </summary>
        private void MoveItemPosition(int index)
        {
            var items = (ToolbarItemCollection)CommandList.ItemsSource;
            var item = CommandList.SelectedItem as ToolBarItem;
            if (index > -1 && index < items.Count)
            {
                items.RemoveToolBarItem(item);
                items.Insert(index, item);
            }
            // Reselects the item so that repeated up or down clicks keep moving the same entry.
            CommandList.SelectedItem = item;
        }

        #endregion


        private void commandList_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry the "StudioToolBarControl" data format are offered a copy
            // effect.
            if (e.Data.GetDataPresent("StudioToolBarControl"))
            {
                e.Effects = DragDropEffects.Copy;
            }
        }

        private void commandList_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("StudioToolBarControl"))
            {
                var draggedItemString = e.Data.GetData("StudioToolBarControl") as string;

                // For the Drop on ListBox
                var toolbar = CommandList.ItemsSource as ToolbarItemCollection;
                // Finds the list item under the drop point, if there is one.
                var targetItem =
                    DragDropHelper.GetDataFromItemsControl(CommandList, e.GetPosition(CommandList)) as ToolBarItem;

                if (toolbar != null)
                {
                    // A drop on empty space appends the control. A drop on an item inserts it at
                    // that item's index, which pushes the item down.
                    if (targetItem == null)
                        toolbar.AddToolBarControl(draggedItemString);
                    else
                        toolbar.InsertToolBarControl(toolbar.IndexOfToolBarControl(targetItem.ID), draggedItemString);
                }
            }
        }

        private void btnNewToolBar_Click(object sender, RoutedEventArgs e)
        {
            // Each new toolbar gets a fresh GUID as its ID and a fixed default name.
            var toolbar = ToolBarService.Instance.ActiveToolbarSet.CreateToolBar(Guid.NewGuid().ToString(), "Neue ToolBar");
            ToolbarBox.SelectedItem = toolbar;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var toolbar = ToolbarBox.SelectedItem as TalrovelToolBar;
            if (toolbar == null) return;
            // Removes the selected toolbar from the set. Nothing happens when no toolbar is
            // selected.
            ToolBarService.Instance.ActiveToolbarSet.ToolBars.Remove(toolbar);
        }

        private void deleteCommand_Click(object sender, RoutedEventArgs e)
        {
            var items = CommandList.ItemsSource as ToolbarItemCollection;
            if (items != null)
            {
                var item = CommandList.SelectedItem as ToolBarItem;
                if (item != null)
                {
                    items.RemoveToolBarItem(item);
                }
            }
        }

        private void downCommand_Click(object sender, RoutedEventArgs e)
        {
            var items = CommandList.ItemsSource as ToolbarItemCollection;
            if (items != null)
            {
                var item = CommandList.SelectedItem as ToolBarItem;
                if (item != null)
                {
                    // Targets one position later. MoveItemPosition ignores indexes past the end.
                    MoveItemPosition(items.IndexOf(item) + 1);
                }
            }
        }

        private void insertCommand_Click(object sender, RoutedEventArgs e)
        {
            // Commands are added through the service's command browser, not from this control.
            ToolBarService.Instance.ShowCommandBrowser();
        }

        private void insertMenu_Click(object sender, RoutedEventArgs e)
        {
            var items = CommandList.ItemsSource as ToolbarItemCollection;
            if (items != null)
            {
                // Adds a submenu with a fixed default name to the current collection.
                items.CreateSubCollection("Neues Menü");
            }
        }

        private void insertSeparator_Click(object sender, RoutedEventArgs e)
        {
            var items = CommandList.ItemsSource as ToolbarItemCollection;
            if (items != null)
            {
                // The separator always goes at the end of the collection.
                items.AddToolBarItem(new ToolBarSeparator());
            }
        }

        private void rbMenu_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can be raised while the XAML is still loading, before CommandList is
            // assigned.
            if (CommandList != null)
            {
                // The list's DataContext becomes the selector control itself, so the list shows
                // whatever that selector has chosen.
                CommandList.DataContext = MenuCommandBox;
            }
        }

        private void rbToolbar_Checked(object sender, RoutedEventArgs e)
        {
            if (CommandList != null)
            {
                CommandList.DataContext = ToolBarCommandBox;
            }
        }

        private void rbToolPanels_Checked(object sender, RoutedEventArgs e)
        {
            if (CommandList != null)
            {
                CommandList.DataContext = ToolPanelsCommandBox;
            }
        }

        private void rbStatusPanels_Checked(object sender, RoutedEventArgs e)
        {
            if (CommandList != null)
            {
                CommandList.DataContext = StatusPanelsCommandBox;
            }
        }

        private void upCommand_Click(object sender, RoutedEventArgs e)
        {
            var items = CommandList.ItemsSource as ToolbarItemCollection;
            if (items != null)
            {
                var item = CommandList.SelectedItem as ToolBarItem;
                if (item != null)
                {
                    // Targets one position earlier. For the first item this gives -1, which
                    // MoveItemPosition ignores.
                    MoveItemPosition( items.IndexOf(item) -1);
                }
            }
        }


    }
}
