using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Simulation.UI.Extensions
{
    /// <summary>
    /// Drawing helpers of the simulation views.
    /// </summary>
    public static class DrawingExtensions
    {
        /// <summary>
        /// Draws the image unless there is none (a symbol without a product picture).
        /// </summary>
        public static void DrawImageSafe(this Graphics g, Image image, int x, int y)
        {
            if (image != null)
                g.DrawImage(image, x, y);
        }

        public static void DrawImageSafe(this Graphics g, Image image, Point point)
        {
            if (image != null)
                g.DrawImage(image, point);
        }

        public static void DrawImageSafe(this Graphics g, Image image, Rectangle rectangle)
        {
            if (image != null)
                g.DrawImage(image, rectangle);
        }

        public static Bitmap GetResizedBitmap(this Image image, int maxWidth, int maxHeight)
        {
            return image == null ? null : ImageHelper.GetResizedBitmap(image, maxWidth, maxHeight);
        }

        public static Image ResizeImage(this Image image, int newWidth)
        {
            return ImageHelper.ResizeImage(image, newWidth);
        }

        /// <summary>
        /// Whether a warning or error of the list concerns the flow path, one of its sections or a
        /// symbol on it.
        /// </summary>
        public static bool GetHasMessages(this Flowpath flowpath, IEnumerable<SimulationMessage> messages)
        {
            return messages.Any(m => m.MsgType != SimulationMessageType.Success &&
                                     (m.MsgObject == flowpath ||
                                      m.MsgObject is Section section && flowpath.Sections.Contains(section) ||
                                      m.MsgObject is SimulationObject simulationObject && flowpath.ContainsSimulationObject(simulationObject)));
        }
    }
}
