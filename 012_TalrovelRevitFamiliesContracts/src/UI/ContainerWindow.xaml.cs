/*
 * Cancels every close of this window and collapses it instead, keeping one instance that can be
 * shown again.
 */
using System.ComponentModel;
using System.Windows;

// ReSharper disable once CheckNamespace
namespace Talrovel.Revit.Families.Contracts.UI;

public partial class ContainerWindow
{
    public ContainerWindow()
    {
        InitializeComponent();
    }

    private void ContainerWindow_OnClosing(object sender, CancelEventArgs e)
    {
        // A closed WPF window cannot be shown again, so cancelling here keeps this instance
        // reusable.
        e.Cancel = true;
        Visibility = Visibility.Collapsed;
    }
}
