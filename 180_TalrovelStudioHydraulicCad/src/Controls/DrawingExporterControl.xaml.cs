/*
 * Code-behind for the layer-mapping export dialog, which marks the mapping table as changed after
 * any grid cell edit and opens a colour editor for one mapping. When a colour picker's drop-down
 * opens, it records its row's LayerMapping in SelectedMapping, which OpenEditColorsCommand later
 * hands to EditColorsWindow as its DataContext. A picker must therefore open before the command
 * runs.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Hydraulic;
using Talrovel.ProjectDataStore.EntityGraphs.WithDynamics;
using Talrovel.Studio.Hydraulic.Cad.Data;
using Talrovel.Studio.Hydraulic.Cad.Dialogs;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Talrovel.Studio.Hydraulic.ViewModels;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs;
using Telerik.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Talrovel.Studio.Hydraulic.Cad.Controls;


public partial class DrawingExporterControl : TalrovelDialog
{
    #region Properties (2)

    public ICommand OpenEditColorsCommand { get; set; }

    /// <summary>
    /// The Mapping selected in the "Mapping" -> "Color" RadColorPicker .DropDownOpening(..) event.
    /// </summary>
    public LayerMapping SelectedMapping { get; set; }

    #endregion Properties

    #region Constructors (1)

    public DrawingExporterControl()
    {
        InitializeComponent();
        OpenEditColorsCommand = new DelegateCommand(OpenEditColors);
    }

    #endregion Constructors

    #region Methods (3)

    // Private Methods (3) 

    /// <summary>
    /// For better UX, enable the "Apply" button on any cell changed.
    /// </summary>
    private void RadGridViewCellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
    {
        // ViewModel is the DataContext cast to DrawingExporterViewModel, so this handler needs
        // that view model as its DataContext.
        ViewModel.ActiveMappingTable.Mappings.HasChanges = true;
    }

    private void OpenEditColors()
    {
        var window = new EditColorsWindow();
        window.DataContext = SelectedMapping;

        // ShowDialog blocks until the colour window closes; SelectedMapping holds null if no
        // picker has opened yet.
        window.ShowDialog();
    }

    private void TitleForegroundPicker_OnDropDownOpening(object sender, RadRoutedEventArgs e)
    {
        var colorPicker = e.OriginalSource as RadColorPicker;
        var mapping = colorPicker.DataContext;
        SelectedMapping = mapping as LayerMapping;
    }
    #endregion Methods

    public DrawingExporterViewModel ViewModel => DataContext as DrawingExporterViewModel;
}
