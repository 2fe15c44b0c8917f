/*
 * Registers "_ddptype", gated by IsPelneFenActive; during user input it shows the point style
 * dialog for PelneFenViewModel.Document, then calls Refresh on that view model once Show returns.
 */
namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen;

using System;

using Talrovel.Studio.CadApi.PelneFen;
using Talrovel.Studio.Engine.CommandModel;

using VectorDraw.Professional.Dialogs;

[CommandRegistration("_ddptype", new Type[] { }, CommandAdapterType = typeof(IsPelneFenActive))]
public class ShowPointStyleDialogCommand : PelneFenCommand
{
    #region overrides

    // Left empty, so the command does nothing when run without user interaction.
    public override void ExecuteNonInteractive()
    {
    }

    /// <inheritdoc />
    public override bool GetUserInput()
    {
        frmPointStyleDialog.Show(PelneFenViewModel.Document);

        PelneFenViewModel.Refresh();

        return true;
    }

    #endregion
}
