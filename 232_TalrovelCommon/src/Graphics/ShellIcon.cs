using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Talrovel.Common.Graphics
{
    /// <summary>
    /// The icon the Windows shell shows for a file (the one of the program its type is associated with).
    /// </summary>
    public static class ShellIcon
    {
        /// <summary>The file's icon in the small size (16 x 16), or null when the file has none.</summary>
        public static ImageSource GetSmallIcon(string fileName)
        {
            using (var icon = Icon.ExtractAssociatedIcon(fileName))
            {
                if (icon == null)
                    return null;
                using (var small = new Icon(icon, 16, 16))
                {
                    var image = Imaging.CreateBitmapSourceFromHIcon(small.Handle, Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(16, 16));
                    image.Freeze();
                    return image;
                }
            }
        }
    }
}
