/*
 * Builds the layout management window in code: a list of layouts above a row with the buttons
 * "Bearbeiten" and "Neu". All bindings are relative to DataContext, so nothing works until
 * ViewModel is set to a LayoutVerwaltungViewModel. Selecting an item in the list writes
 * SelectedReportLayout, which the design command needs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Talrovel.Printing.UI.ViewModels;

namespace Talrovel.Printing.UI.Views.Dialogs
{
    /// <summary>
    /// Die Layout-Verwaltung: Liste der Layouts eines Reports, "Bearbeiten" und "Neu".
    /// </summary>
    public class LayoutVerwaltungDialog : Window
    {
        public LayoutVerwaltungDialog()
        {
            Title = "Layout-Verwaltung";
            Width = 400;
            Height = 300;
            var list = new ListBox();
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(LayoutVerwaltungViewModel.AvailableReportLayouts)));
            list.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(LayoutVerwaltungViewModel.SelectedReportLayout)));
            var design = new Button { Content = "Bearbeiten" };
            design.SetBinding(Button.CommandProperty, new Binding(nameof(LayoutVerwaltungViewModel.DesignCommand)));
            var create = new Button { Content = "Neu" };
            create.SetBinding(Button.CommandProperty, new Binding(nameof(LayoutVerwaltungViewModel.CreateCommand)));
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(design);
            buttons.Children.Add(create);
            var panel = new DockPanel();
            // The buttons are docked to the bottom and added before the list, because the last
            // child of a DockPanel fills the remaining space by default.
            DockPanel.SetDock(buttons, Dock.Bottom);
            panel.Children.Add(buttons);
            panel.Children.Add(list);
            Content = panel;
        }

        public LayoutVerwaltungViewModel ViewModel
        {
            get => (LayoutVerwaltungViewModel)DataContext;
            set => DataContext = value;
        }
    }
}
