/*
 * Code-behind for an analysis view: it groups the available rules list by category and, when the
 * legend selection changes, has the view model accentuate the chosen legend items.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Analyse;
using Telerik.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Analyse;

/// <summary>
///     Interaktionslogik für AnalyseControl.xaml
/// </summary>
public partial class AnalyseControl : UserControl
{
    public AnalyseControl()
    {
        InitializeComponent();

        // Groups the rules by their Category member in ascending order, and each group header
        // shows the Description member.
        var categoryGroupDescriptor = new GroupDescriptor { Member = "Category" };
        categoryGroupDescriptor.SortDirection = ListSortDirection.Ascending;
        categoryGroupDescriptor.DisplayContent = "Description";
        AvailableRulesListBox.GroupDescriptors.Add(categoryGroupDescriptor);
    }

    public AnalyseViewModel ViewModel => DataContext as AnalyseViewModel;

    private void OnLegendeSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selectionItems = LegendeListBox.SelectedItems.Cast<AnalyseErgebnisItem>().ToArray();
        // With nothing selected, every legend item is accentuated, or none when the view model has
        // no legend.
        if (!selectionItems.Any())
        {
            selectionItems = ViewModel.Legende?.ToArray() ?? new AnalyseErgebnisItem[0];
        }

        ViewModel.AccentuateItems(selectionItems);
        // Marks the event handled so it stops routing on to parent elements.
        e.Handled = true;
    }

    private void RadGridView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        AvailableRulesListBox.HandleGroupHeaderExpanderClick(e.OriginalSource as FrameworkElement);
    }
}
