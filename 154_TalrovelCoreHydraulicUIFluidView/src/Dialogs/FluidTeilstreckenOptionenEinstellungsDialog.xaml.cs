/*
 * Specializes the base options dialog so that the Dämmstoff selection view model it asks for comes
 * from an injected factory and is bound to the AuswahlControl element. The constructor stores the
 * factory, loads the XAML and then sets the window's DataContext. Each call of the override gets a
 * view model from the factory and rebinds the control to it.
 */
using System;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;

/// <summary>
///     Interaction logic for FluidTeilstreckenOptionenEinstellungsDialog.xaml
/// </summary>
public partial class FluidTeilstreckenOptionenEinstellungsDialog : TeilstreckenOptionenEinstellungsDialog
{
    /// <summary>
    /// Used only by the override below, not during construction.
    /// </summary>
    private readonly Func<DämmstoffAuswahlDialogViewModel> _dämmstoffAuswahlDialogViewModelFactory;

    public FluidTeilstreckenOptionenEinstellungsDialog(TeilstreckenOptionenEinstellungsDialogViewModel teilstreckenOptionenEinstellungsDialogViewModel,
                                                       Func<DämmstoffAuswahlDialogViewModel> dämmstoffAuswahlDialogViewModelFactory)
    {
        _dämmstoffAuswahlDialogViewModelFactory = dämmstoffAuswahlDialogViewModelFactory;
        InitializeComponent();
        // Set after InitializeComponent so that the elements declared in XAML exist and inherit
        // this context.
        DataContext                             = teilstreckenOptionenEinstellungsDialogViewModel;
    }

    protected override DämmstoffAuswahlDialogViewModel ErzeugeDämmstoffAuswahlDialogViewModel()
    {
        var dämmstoffAuswahlDialogViewModel             = _dämmstoffAuswahlDialogViewModelFactory();
        // The control is bound to the same instance that the base class receives, so both work on
        // one view model.
        AuswahlControl.DataContext = dämmstoffAuswahlDialogViewModel;
        return dämmstoffAuswahlDialogViewModel;
    }
}
