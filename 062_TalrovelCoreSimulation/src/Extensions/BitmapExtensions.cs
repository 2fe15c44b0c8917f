/*
 * Converts a GDI+ bitmap into a WPF BitmapImage by saving it as PNG into a memory stream and
 * decoding that stream.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Simulation.Extensions
{
    public static class BitmapExtensions
    {
        public static BitmapImage ConvertToBitmapImage(this Bitmap bitmap)
        {
            try
            {
                using (var memory = new MemoryStream())
                {
                    bitmap.Save(memory, ImageFormat.Png);
                    // Rewinds the stream after saving so the decoder reads from its start.
                    memory.Position = 0;

                    var bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = memory;
                    // OnLoad decodes the whole image during EndInit, so the returned image stays
                    // usable after the using block disposes the stream.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();

                    return bitmapImage;
                }
            }
            catch
            {
                // Any failure while saving or decoding returns an empty BitmapImage instead of
                // throwing.
                return new BitmapImage();
            }
        }
    }
}
