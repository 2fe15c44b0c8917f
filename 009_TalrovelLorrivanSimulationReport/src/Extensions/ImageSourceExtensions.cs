/*
 * Converts a WPF image to a System.Drawing bitmap by encoding it as PNG into memory and decoding
 * that; non-bitmap sources yield null.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Talrovel.Lorrivan.Simulation.Reporting.Extensions
{
	public static class ImageSourceExtensions
	{
		public static Bitmap BitmapFromImageSource(this ImageSource imageSource)
		{
			var bitmapSource = imageSource as System.Windows.Media.Imaging.BitmapSource;
			if (bitmapSource != null)
			{
				using (MemoryStream stream = new MemoryStream())
				{
					// PNG is lossless and readable by the System.Drawing Bitmap constructor.
					BitmapEncoder encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
					encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapSource));
					encoder.Save(stream);
					// Rewind so decoding starts at the encoded data, not its end.
					stream.Position = 0;

					using (var decoded = new System.Drawing.Bitmap(stream))
					{
						// Copy into a bitmap that does not depend on the stream, which is disposed on return.
						var copy = new System.Drawing.Bitmap(decoded);
						copy.SetResolution(decoded.HorizontalResolution, decoded.VerticalResolution);
						return copy;
					}
				}
			}
			else
			{
				return null;
			}
		}
	}
}
