/*
 * Opens the dialog for creating a smart block, passing it the trade table, the entry for the
 * active trade, the product and custom block folders, the CAD editor and a temporary folder.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.Dialogs.SmartBlock;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartBlock
{
    public class CreateSmartBlockFunction : SmartBlockFunction
    {
        private readonly GewerkId _activeGewerk;
        private readonly string _tempDirectory;

        public CreateSmartBlockFunction(ICadEditor cadEditor, GewerkId activeGewerk, string tempDirectory)
            : base(cadEditor)
        {
            _activeGewerk = activeGewerk;
            _tempDirectory = tempDirectory;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var smartBlockDialog = new CreateSmartBlockDialog(
                AvailableTrades,
                GetTradeData(_activeGewerk),
                BlockDirectory,
                CustomBlockDirectory,
                CadEditor,
                _tempDirectory);

            // A dialog result of true counts as success; false or no result gives Cancel.
            if (smartBlockDialog.ShowDialog().GetValueOrDefault())
            {
                return DrawingFunctionReturnValue.Success;
            }

            return DrawingFunctionReturnValue.Cancel;
        }
    }
}
