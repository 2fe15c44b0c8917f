/*
 * Registers _zoomw, which hands window zooming to the active view's ZoomWindow, using the option,
 * corner color and vertex pixel size stored in Settings.Default. Without an active view it only
 * shows NoActiveVdView.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.CadApi.Properties;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;

    /// <summary>
    /// Describes Button Zoom Window.
    /// </summary>
    [CommandRegistration("_zoomw")]
    public class ZoomWindowCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            if (CadCommandsHelper.VdView == null)
            {
                MessageBox.Show("NoActiveVdView");
            }
            else
            {
                CadCommandsHelper.VdView.ZoomWindow(Settings.Default.ZoomWindowOption, Settings.Default.DragRectCornerColor, Settings.Default.DragRectVertexSizeInPixels);
            }
        }
    }
}
