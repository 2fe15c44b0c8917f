using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    /// <summary>
    /// Lets the user draw a single pipe as a line.
    /// </summary>
    public class DrawPipeFunction : DrawingFunction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DrawPipeFunction"/> class.
        /// </summary>
        /// <param name="cadEditor">The cad editor.</param>
        public DrawPipeFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        /// <summary>
        /// Führt eine Funktion aus.
        /// </summary>
        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            try
            {
                CadEditor.UserActions.InsertLine();
            }
            catch
            {
                return DrawingFunctionReturnValue.Error;
            }
            return DrawingFunctionReturnValue.Success;
        }
    }
}
