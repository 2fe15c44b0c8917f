/*
 * Shows two configuration groups, the riser symbols and the crossing points, in a tree-style
 * editor dialog. The dialog opens on the first group. The result is either Cancel or Success;
 * nothing else is done after the dialog closes.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Configuration;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class EditCadConfigurationFunction : DrawingFunction
    {
        private readonly CadConfiguration _cadConfiguration;

        /// <summary>
        /// The base receives null, so Drawing is null. Execute then calls ExecuteInternal directly,
        /// without a CadTransaction.
        /// </summary>
        public EditCadConfigurationFunction(CadConfiguration cadConfiguration) : base(null)
        {
            _cadConfiguration = cadConfiguration;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var visualData = new List<VisualConfigurationTreeNode>
            {
                new VisualConfigurationTreeNode
                {
                    Image = null,
                    Name = "Strangsymbole",
                    Object = _cadConfiguration.StrangSymbole
                },
                new VisualConfigurationTreeNode
                {
                    Image = null,
                    Name = "Kreuzungspunkte",
                    Object = _cadConfiguration.Kreuzungspunkte
                }
            };

            var dialog = new CadConfigurationEditorDialog(visualData);
            // The dialog opens on the first node, "Strangsymbole". A false result from Show
            // returns Cancel.
            if (!dialog.Show(visualData.First().Name))
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            return DrawingFunctionReturnValue.Success;
        }
    }
}
