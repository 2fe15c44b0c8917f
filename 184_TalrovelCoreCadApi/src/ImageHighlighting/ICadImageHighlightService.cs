using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace Talrovel.Core.CadApi.ImageHighlighting
{
    /// <summary>
    /// Renders the given handles as filled polygons, each in its paired colour, into a bitmap
    /// covering the extent of those handles. Width and height are upper limits in pixels for the
    /// resulting image.
    /// </summary>
    public interface ICadImageHighlightService
    {
        /// <summary>
        /// Renders the filled polygons for the given handles and colors to a bitmap.
        /// </summary>
        /// <param name="handlesAndColors">A collection with handles and colors.</param>
        /// <param name="maxPixelWidth">Width of the bitmap.</param>
        /// <param name="maxPixelheight">Height of the bitmap.</param>
        /// <returns>A bitmap with renderings of the given handles and colors in the extend of the handles.</returns>
        Bitmap RenderHandlesToImage(IEnumerable<KeyValuePair<string, Color>> handlesAndColors, int maxPixelWidth, int maxPixelheight);
    }
}
