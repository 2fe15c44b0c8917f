/*
 * Finds the vertical pipes through VerticalPipeUtility and replaces the editor selection with all
 * handles belonging to them.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class SelectVerticalPipesFunction : DrawingFunction
{
    private readonly ICadEditor _editor;

    public SelectVerticalPipesFunction(ICadEditor editor) : base(editor)
    {
        _editor = editor;
    }

    /// <inheritdoc />
    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        var verticalPipes = VerticalPipeUtility.GetVerticalPipes(_editor);
        // A vertical pipe can carry several handles, and all of them are flattened into one
        // selection.
        _editor.SetSelectedHandles(verticalPipes.SelectMany(p => p.Handles));
        return DrawingFunctionReturnValue.Success;
    }
}
