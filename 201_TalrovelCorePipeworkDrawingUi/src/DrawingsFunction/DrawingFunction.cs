using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    /// <summary>
    /// Basisklasse einer Zeichenfunktion.
    /// </summary>
    public abstract class DrawingFunction : IDrawingFunction
    {
        /// <summary>
        /// Both fields are null when the function is built without an editor, as
        /// EditCadConfigurationFunction does.
        /// </summary>
        protected ICadEditor CadEditor;
        protected IDrawing Drawing;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingFunction"/> class.
        /// </summary>
        /// <param name="cadEditor">The cad editor.</param>
        protected DrawingFunction(ICadEditor cadEditor)
        {
            CadEditor = cadEditor;
            Drawing = cadEditor?.Drawing;
        }

        /// <summary>
        /// Die Id der Funktion.
        /// </summary>
        public virtual string Id => GetType().Name;

        /// <summary>
        /// Optionen um Benutzereingaben zu ermöglichen.
        /// </summary>
        public virtual object Options { get; protected set; }

        protected bool IgnoreAutoUndo { get; set; }

        /// <summary>
        /// Führt eine Funktion aus.
        /// </summary>
        public DrawingFunctionReturnValue Execute()
        {
            // Without an editor, or when auto-undo is disabled, the command runs without a
            // transaction.
            if (CadEditor == null || IgnoreAutoUndo)
            {
                return ExecuteInternal();
            }

            using (var transaction = new CadTransaction(Drawing))
            {
                var returnValue = ExecuteInternal();
                // The transaction is committed for every returned value, including Cancel and
                // Error. Only an exception skips the commit.
                transaction.CommitTransaction();
                return returnValue;
            }
        }

        public abstract DrawingFunctionReturnValue ExecuteInternal();
    }
}
