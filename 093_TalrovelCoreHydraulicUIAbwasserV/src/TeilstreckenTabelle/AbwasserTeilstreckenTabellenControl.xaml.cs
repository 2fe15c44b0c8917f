/*
 * Wastewater version of the pipe-section results table. GetGridViewControl gives the base class
 * the grid declared in this control's XAML, so the base class works on that grid.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.Services;
using Talrovel.Ui.Wpf;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.TeilstreckenTabelle;

/// <summary>
/// Interaction logic for AbwasserTeilstreckenTabellenControl.xaml
/// </summary>
public partial class AbwasserTeilstreckenTabellenControl
{
    /// <summary>
    /// Returns the named grid created by InitializeComponent.
    /// </summary>
    protected override RadGridView GetGridViewControl()
    {
        return AbwasserTeilstreckenGrid;
    }
    public AbwasserTeilstreckenTabellenControl()
    {
        InitializeComponent();
    }
}
