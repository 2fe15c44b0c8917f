/*
 * Shows the levels manager dialog for the given Levels and maps its result to Success or Cancel.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class ShowLevelsManagerFunction : DrawingFunction
{
    private readonly Levels _levels;

    /// <summary>
    /// No CAD editor is passed to the base, and ExecuteInternal works only with the injected
    /// levels.
    /// </summary>
    public ShowLevelsManagerFunction(Levels levels) : base(null!)
    {
        _levels = levels;
    }

    /// <inheritdoc />
    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        var dialog = new LevelsManagerDialog(_levels);
        var result = dialog.ShowDialog();

        // A null dialog result counts as false, so closing the dialog without confirming gives
        // Cancel.
        if (!result.GetValueOrDefault())
            return DrawingFunctionReturnValue.Cancel;
        
        return DrawingFunctionReturnValue.Success;
    }
}
