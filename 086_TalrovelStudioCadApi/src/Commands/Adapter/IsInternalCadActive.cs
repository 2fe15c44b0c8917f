/*
 * Command adapter that enables its command only while the active engine project's active document
 * is a DWG document.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.CadApi.Commands.Adapter
{
    public class IsInternalCadActive : CommandAdapter
    {
        #region construction

        public IsInternalCadActive(string commandString)
          : base(commandString)
        {
        }

        #endregion

        #region overrides

        public override bool CanExecute(object parameter)
        {
            // Without an active project there is no document to test, so the command stays
            // disabled.
            if (StudioEngine.Projects.ActiveProject == null)
            {
                return false;
            }

            // A null active document also fails this type test.
            if (!(StudioEngine.Projects.ActiveProject.ActiveDocument is IDwgDocument))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
