/*
 * Registers _zoomOut, which sizes the active view to its client size scaled by the current zoom
 * and divided by 1.5. It also scrolls by the mouse offset from the client center, then redraws.
 * Without an active view it shows NoActiveVdView and returns.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;
    using System.Drawing;

    /// <summary>
    /// Describes Button Zoom Out.
    /// </summary>
    [CommandRegistration("_zoomOut")]
    public class ZoomOutCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            if (CadCommandsHelper.VdView == null)
            {
                MessageBox.Show("NoActiveVdView");
                return;
            }

            // Example: 800 * 1.0 / 1.5 = 533.3, which the cast truncates to 533.
            int width = (int)(CadCommandsHelper.VdView.ClientRectangle.Width * CadCommandsHelper.VdView.Zoom / 1.5);
            int height = (int)(CadCommandsHelper.VdView.ClientRectangle.Height * CadCommandsHelper.VdView.Zoom / 1.5);
            // Each side is clamped to at least 1, so a tiny zoom never reaches setSize as zero;
            // for example, 0.001 * 800 / 1.5 = 0.53 truncates to 0 and becomes 1.
            if (width < 1)
            {
                width = 1;
            }

            if (height < 1)
            {
                height = 1;
            }

            Rectangle clientRectangle = CadCommandsHelper.VdView.ClientRectangle;
            // Same offset rule as zoom in: x is measured from the center, and y is flipped from
            // the bottom before centering.
            int scrollX = CadCommandsHelper.VdView.mouse.Position.x - clientRectangle.Width / 2;
            int mouseY = clientRectangle.Height - CadCommandsHelper.VdView.mouse.Position.y;
            int scrollY = clientRectangle.Height / 2 - mouseY;
            CadCommandsHelper.VdView.setScroll(scrollX, scrollY);
            CadCommandsHelper.VdView.setSize(width, height);
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
