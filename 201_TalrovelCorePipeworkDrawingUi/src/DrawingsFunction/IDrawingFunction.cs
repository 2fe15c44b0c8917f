/*
 * Contract for a single drawing function with an Id, an optional Options object and two entry
 * points, Execute and ExecuteInternal, each returning a DrawingFunctionReturnValue.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public interface IDrawingFunction
    {
        #region Public Properties

        string Id { get; }

        object? Options { get; }

        #endregion Public Properties

        #region Public Methods

        DrawingFunctionReturnValue ExecuteInternal();

        DrawingFunctionReturnValue Execute();

        #endregion Public Methods
    }
}
