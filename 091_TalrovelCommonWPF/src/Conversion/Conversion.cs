using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace Talrovel.Common.WPF.Conversion
{
    /// <summary>
    /// Turns a WPF image (a rendered control, say) into a GDI+ bitmap for the reports (written from its callers in 028, 222, 224, 270).
    /// </summary>
    public static class Conversion
    {
        public static Bitmap ConvertBitmapSourceToBitmap(this BitmapSource bitmapSource)
        {
            using (var stream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                encoder.Save(stream);
                // A copy, so the bitmap does not depend on the stream.
                using (var bitmap = new Bitmap(stream))
                    return new Bitmap(bitmap);
            }
        }
    }
}
