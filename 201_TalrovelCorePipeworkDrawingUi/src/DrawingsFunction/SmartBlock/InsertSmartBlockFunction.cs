/*
 * Opens the dialog for inserting a smart block with the same trade data, block folders, editor and
 * temporary folder used for creation. It also passes a callback through which the dialog inserts a
 * chosen DWG file into the drawing, mirrored or not.
 */
using System.Collections.Generic;
using Talrovel.Common.Installation;
using Talrovel.Common.Text;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.Dialogs.SmartBlock;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartBlock
{
    public class InsertSmartBlockFunction : SmartBlockFunction
    {
        private readonly GewerkId _activeGewerk;
        private readonly string _tempDirectory;
        public InsertSmartBlockFunction(ICadEditor cadEditor, GewerkId activeGewerk, string tempDirectory)
            : base(cadEditor)
        {
            _activeGewerk = activeGewerk;
            _tempDirectory = tempDirectory;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var smartBlockDialog = new InsertSmartBlockDialog(
                AvailableTrades,
                GetTradeData(_activeGewerk),
                BlockDirectory,
                CustomBlockDirectory,
                CadEditor,
                _tempDirectory,
                (dwgFile, mirrored) => CadEditor.UserActions.InsertBlockFromFile(dwgFile, mirrored));

            // Only a true dialog result returns Success; false or a null result returns Cancel.
            if (smartBlockDialog.ShowDialog().GetValueOrDefault())
            {
                return DrawingFunctionReturnValue.Success;
            }

            return DrawingFunctionReturnValue.Cancel;
        }
    }
}
