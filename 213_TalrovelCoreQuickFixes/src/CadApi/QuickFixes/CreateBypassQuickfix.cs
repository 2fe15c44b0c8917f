/*
 * Turns the solution's parameters into drawing actions through
 * CreateBypassSolutionParameterFactory and adds them to the drawing through a DrawingAdapter
 * inside one CAD transaction. When no actions come back, the user sees an information message box
 * and the drawing is not changed. After a successful commit the editor is redrawn and the problem
 * is marked as solved.
 */
using System.Linq;
using System.Windows;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.WorkingModel;
using Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass;
using Talrovel.Core.QuickFixes.Properties;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    /// <summary>
    /// Erzeugt eine Umgehungslüftung.
    /// </summary>
    [ApplyQuickfixTo("CreateBypass", false)]
    public class CreateBypassQuickfix : QuickFix
    {
        /// <summary>
        /// Provides both the drawing that gets changed and the Redraw call that follows the commit.
        /// </summary>
        private readonly ICadEditor _cadEditor;


        public CreateBypassQuickfix(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        #region Properties

        #region Overrides of WorkitemActionBase
        public override string Description => Resources.CreateBypassQuickfix_Erstellt_eine_Umgehungslüftung;

        #endregion

        #endregion

        #region Overrides of WorkitemActionBase

        public override void Execute(object parameter)
        {
            var actions = CreateBypassSolutionParameterFactory.CreateActionsFromSolutionParameters(Solution.Parameters);

            // A null result and an empty sequence are handled the same way: no transaction is
            // opened and HasProblemBeenSolved keeps whatever value it had before.
            if (actions == null || !actions.Any())
            {
                MessageBox.Show(Resources.CreateBypassQuickfix_Die_Umgehungslüftung_konnte_nicht_automatisch_generiert_werden, Resources.CreateBypassQuickfix_Hinweis, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            using (var tr = new CadTransaction(this._cadEditor.Drawing))
            {
                var drawingAdapter = new DrawingAdapter(this._cadEditor.Drawing);
                drawingAdapter.IntegrateActions(actions);
                tr.CommitTransaction();
            }

            // Redraw runs after the using block, so it happens only once the transaction has been
            // committed and disposed.
            _cadEditor.Redraw();
            HasProblemBeenSolved = true;
        }

        #endregion
    }
}
