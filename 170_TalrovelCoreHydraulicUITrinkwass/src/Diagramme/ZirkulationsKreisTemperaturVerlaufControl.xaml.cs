/*
 * Code-behind for the circulation-loop temperature curve; ViewModel is the DataContext cast to the
 * loop view model, or null for any other type.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

/// <summary>
///   Interaktionslogik für ZirkulationsKreisTemperaturVerlaufControl.xaml
/// </summary>
public partial class ZirkulationsKreisTemperaturVerlaufControl : UserControl
{
    public ZirkulationsKreisTemperaturVerlaufViewModel? ViewModel => DataContext as ZirkulationsKreisTemperaturVerlaufViewModel;

    public ZirkulationsKreisTemperaturVerlaufControl()
    {
        InitializeComponent();
    }
}
