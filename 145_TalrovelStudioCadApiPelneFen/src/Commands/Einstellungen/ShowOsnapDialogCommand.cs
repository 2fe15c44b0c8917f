/*
 * Registers the "_snap" command, gated by the IsPelneFenActive adapter; during user input it opens
 * the snap options editor through the injected dialog viewer for SnapOptionsEditorViewModel.
 */
namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen;

using System;

using Talrovel.Studio.CadApi.PelneFen;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.Engine.CommandModel;

/// <summary>shows the osnap dialog</summary>
[CommandRegistration("_snap", new Type[] { }, CommandAdapterType = typeof(IsPelneFenActive))]
public class ShowOsnapDialogCommand : PelneFenCommand
{
    private readonly IDialogViewer<SnapOptionsEditorViewModel> _dialogViewer;

    public ShowOsnapDialogCommand(IDialogViewer<SnapOptionsEditorViewModel> dialogViewer)
    {
        _dialogViewer = dialogViewer;
    }

    #region overrides

    /// <inheritdoc />
    public override bool GetUserInput()
    {
        _dialogViewer.ShowDialog();

        // Returns true however the dialog was closed, because the result of ShowDialog is not
        // inspected.
        return true;
    }

    #endregion
}
