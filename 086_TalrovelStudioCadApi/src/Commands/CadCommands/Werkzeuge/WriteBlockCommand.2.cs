/*
 * Registers _block. During input the user picks an entity, and if its owner figure is a vdBlock or
 * detailViewFigure, a modal save-as-detail window opens, prefilled with that figure's name and a
 * .dwg path. ExecuteNonInteractive does nothing.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge
{
    using Talrovel.Studio.CadApi.AddIn;
    using Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge.UiModel.ViewModels;
    using Talrovel.Studio.CadApi.Properties;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.DataModel;
    using Talrovel.Studio.Engine.UiModel.Windows;
    using System.IO;
    using VectorDraw.Professional.vdObjects;

    /// <summary>
    /// Saves a picked block as a separate drawing.
    /// </summary>
    [CommandRegistration("_block")]
    public class WriteBlockCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void GetUserInput(ref bool Cancel)
        {
            if (CadCommandsHelper.VdView.mouse.Cancel || !VectorCadHelper.GetEntity2(Settings.Default.SelectPrompt, out Entity entityXY, 0.0))
            {
                // Only a cancelled mouse state or a failed pick sets Cancel. Other owner types
                // leave Cancel unchanged and open no window.
                Cancel = true;
                return;
            }

            vdFigure ownerFigure = entityXY.ownerFigure;
            if (ownerFigure is vdBlock or detailViewFigure)
            {
                // Example: a figure named Door gives Door.dwg under
                // VectorCadHelper.DefaultProjectName.
                string fileName = Path.Combine(VectorCadHelper.DefaultProjectName, ownerFigure.Name + ".dwg");
                CadCommandsWindow<SaveAsDetailWindowViewModel> window = new SaveAsDetailWindowViewModel(new Node(ownerFigure.Name, NodeFromFileCreator.NodeTemplateName), null, fileName)
                {
                    BlockTemplateNamesToExclude = null
                }.GetWindow();
                // The add-in's host form, cast to a WPF Window, becomes the owner before
                // ShowDialog opens the window modally.
                window.Owner = (System.Windows.Window)CommandExtension<CadApiAddIn>.Instance.HostFrm;
                window.ShowDialog();
            }
        }

        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
        }
    }
}
