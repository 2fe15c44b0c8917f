/*
 * Sets the drawing scale from a length the user measures in the CAD document, handing that
 * distance to a scale selection dialog. All the work happens in GetUserInput, and
 * ExecuteNonInteractive is empty.
 */
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Cad.Dialogs;

namespace Talrovel.Studio.Hydraulic.Cad.Commands;

[CommandRegistration("ScaleDrawing")]
public class SkaliereZeichnungCommand : CadApiCommand
{
    private readonly ScaleSelectionDialog _dialog;
    private readonly IDrawingInfo _drawingPluginInfo;

    public SkaliereZeichnungCommand(ScaleSelectionDialog dialog, IDrawingInfo drawingPluginInfo)
    {
        _dialog = dialog;
        _drawingPluginInfo = drawingPluginInfo;
    }

    public override bool GetUserInput()
    {
        var measuredLength = CadDocument.UserActions.MeasureLength("Bitte markieren Sie eine Länge", false);

        // No value means the measurement was cancelled, so the command stops before the dialog
        // opens.
        if (!measuredLength.HasValue)
        {
            return false;
        }

        _dialog.ViewModel.SetCadDistance(measuredLength.Value);

        var result = _dialog.ShowDialog();

        // The scale is written only when the dialog is confirmed with an item selected; otherwise
        // it stays as before.
        if (result == true && _dialog.ViewModel.SelectedItem != null)
        {
            _drawingPluginInfo.DrawingScale = _dialog.ViewModel.SelectedItem.Scale;
        }

        return true;
    }

    public override void ExecuteNonInteractive()
    {

    }
}
