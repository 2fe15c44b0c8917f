/*
 * Three outcomes a drawing function can report: success, cancel or error.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public enum DrawingFunctionReturnValue
    {
        Success,
        Cancel,
        Error
    }
}
