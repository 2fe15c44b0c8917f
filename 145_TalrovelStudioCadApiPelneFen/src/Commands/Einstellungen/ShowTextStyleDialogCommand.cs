/*
 * Registers "_textstyle", gated by IsPelneFenActive; during user input it shows the text style
 * dialog for PelneFenViewModel.Document, then calls Refresh on that view model once Show returns.
 */
namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen;

using System;

using Talrovel.Studio.CadApi.PelneFen;
using Talrovel.Studio.Engine.CommandModel;

using VectorDraw.Professional.Dialogs;

[CommandRegistration("_textstyle", new Type[] { }, CommandAdapterType = typeof(IsPelneFenActive))]
public class ShowTextStyleDialogCommand : PelneFenCommand
{
    #region overrides

    // Left empty, so the command acts only through GetUserInput.
    public override void ExecuteNonInteractive()
    {
    }

    /// <inheritdoc />
    public override bool GetUserInput()
    {
        frmTextStyle.Show(PelneFenViewModel.Document);

        PelneFenViewModel.Refresh();

        return true;
    }

    #endregion
}
