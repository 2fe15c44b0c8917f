/*
 * Turns a confirmed pick in the list into an event. A mouse double click or the Enter key first
 * runs the base ListBox handling, then reads the current SelectedItem.
 * MaterialConfigurationSelected is raised, carrying that item, only when the item is a
 * MaterialConfigurationViewModel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.MaterialSelection
{
    /// <summary>The configuration that was picked in a <see cref="MaterialConfigurationControl"/>.</summary>
    public class MaterialConfigurationSelectedEventArgs : EventArgs
    {
        public MaterialConfigurationSelectedEventArgs(MaterialConfigurationViewModel materialConfiguration)
        {
            MaterialConfiguration = materialConfiguration;
        }

        public MaterialConfigurationViewModel MaterialConfiguration { get; }
    }

    /// <summary>
    /// Lists material configurations; a double click or Enter on one picks it and raises
    /// <see cref="MaterialConfigurationSelected"/>.
    /// </summary>
    public class MaterialConfigurationControl : ListBox
    {
        public event EventHandler<MaterialConfigurationSelectedEventArgs> MaterialConfigurationSelected;

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            // The base call runs first so the MouseDoubleClick event reaches its other listeners
            // before the pick is reported.
            base.OnMouseDoubleClick(e);
            OnMaterialConfigurationSelected();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Only Enter confirms a pick; every other key is left to the base list's own handling.
            if (e.Key == Key.Enter)
            {
                OnMaterialConfigurationSelected();
            }
        }

        private void OnMaterialConfigurationSelected()
        {
            // A double click on empty space, or a selected item of another type, raises nothing.
            if (SelectedItem is MaterialConfigurationViewModel selected)
            {
                MaterialConfigurationSelected?.Invoke(this, new MaterialConfigurationSelectedEventArgs(selected));
            }
        }
    }
}
