/*
 * Loads layer definitions from an XML file the user picks into the drawing's layer repository,
 * then regenerates the drawing so the layers take effect. All the work happens in GetUserInput,
 * before execution, so ExecuteNonInteractive is empty. A cancelled dialog returns false and stops
 * the command.
 */
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Repositories;
using Microsoft.Win32;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("LoadLayers", Hidden=true)]
    internal class LoadLayersCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            var ofd = new OpenFileDialog
            {
                DefaultExt = ".xml",
                Filter = "Talrovel Layers (.xml)|*.xml"
            };

            var dialogResult = ofd.ShowDialog();

            // ShowDialog returns a nullable bool, and both null and false count as cancel.
            if (!dialogResult.GetValueOrDefault())
            {
                return false;
            }

            LoadLayers(CadDocument.Drawing.Layers, ofd.FileName);

            ((CadDocument) CadDocument).Regenerate();

            return true;
        }

        void LoadLayers(ILayerRepository layers, string fileName)
        {
            layers.Load(fileName);
        }
    }
}
