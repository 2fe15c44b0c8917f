/*
 * Code-behind for the nominal-diameter distribution chart; it only loads its XAML.
 */
using System.Windows.Controls;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

/// <summary>
///   Interaction logic for TrinkwasserNennweitenVerteilungsControl.xaml
/// </summary>
public partial class TrinkwasserNennweitenVerteilungsControl
{
    public TrinkwasserNennweitenVerteilungsControl()
    {
        InitializeComponent();
    }
}
