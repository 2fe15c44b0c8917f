/*
 * Writes the drawing's layers to an XML file the user chooses. The save happens in GetUserInput
 * right after the dialog, so ExecuteNonInteractive is empty. A cancelled dialog returns false and
 * nothing is written.
 */
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Repositories;
using Microsoft.Win32;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("SaveLayers", Hidden=true)]
    internal class SaveLayersCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            var sfd = new SaveFileDialog
            {
                DefaultExt = ".xml",
                Filter = "Talrovel Layers (.xml)|*.xml"
            };

            var dialogResult = sfd.ShowDialog();

            // A null or false dialog result counts as cancel.
            if (!dialogResult.GetValueOrDefault())
            {
                return false;
            }

            SaveLayers(CadDocument.Drawing.Layers, sfd.FileName);

            return true;
        }

        void SaveLayers(ILayerRepository layers, string fileName)
        {
            layers.Save(fileName);
        }
    }
}
