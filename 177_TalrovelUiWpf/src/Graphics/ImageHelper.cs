/*
 * Finds images stored in assemblies, either as WPF resources addressed by pack URIs or as manifest
 * resources, and loads them as WPF BitmapImages or GDI+ Bitmaps. It also converts between the two
 * image models, recolors and writes PNG files, and resizes images. Conversions from WPF to GDI+
 * encode the frame into a memory stream and copy the decoded Bitmap, so the stream can be
 * released. Conversions from GDI+ to WPF pass through an HBITMAP that is deleted after the
 * BitmapSource is built. The public resize helpers keep the aspect ratio and compute a target
 * size, then draw into a new bitmap or create a thumbnail.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Windows.Media.Color;
using Image = System.Drawing.Image;


using System.Windows.Threading;


namespace Talrovel.Ui.Wpf.Graphics
{
   public static class ImageHelper
   {
        public static string GetImageUriString(object objectFromAssembly, string imageName)
        {
            // Uses the runtime type of the object, so an instance of a derived class from another
            // assembly resolves to that other assembly.
            string assemblyName = objectFromAssembly.GetType().Assembly.FullName;
            string uriString    = "pack://application:,,,/" + assemblyName + ";component/" + imageName;

            return uriString;
        }

        public static string GetImageUriString(Assembly assembly, string imageName)
        {
            string assemblyName = assembly.FullName;
            string uriString    = "pack://application:,,,/" + assemblyName + ";component/" + imageName;

            return uriString;
        }

        public static Uri GetImageUri(object sender, string imageName)
        {
            string uriString = GetImageUriString(sender, imageName);
            // UriKind.Absolute makes the constructor throw a UriFormatException when the built
            // string is not a valid absolute URI.
            var uri          = new Uri(uriString, UriKind.Absolute);
            return uri;
        }

        public static Uri GetImageUri(Assembly assembly, string imageName)
        {
            string uriString = GetImageUriString(assembly, imageName);
            var uri          = new Uri(uriString, UriKind.Absolute);
            return uri;
        }

        /// <summary>
        /// When called off the UI thread, it marshals the creation onto the application dispatcher,
        /// so the image belongs to the UI thread.
        /// </summary>
        public static BitmapImage CreateBitmapImageFromResource(Assembly assembly, string imageName)
        {
            BitmapImage image = null;

            // Loads directly on the calling thread when there is no Application or when the caller
            // already has dispatcher access.
            if (Application.Current?.Dispatcher != null && !Application.Current.Dispatcher.CheckAccess())
            {
                // Invoke is synchronous, so image is assigned before the method returns.
                // Exceptions inside the delegate are swallowed and yield null, whereas on the
                // direct path below they propagate to the caller.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        var imgUri = GetImageUri(assembly, imageName);
                        image      = new BitmapImage(imgUri);
                    }
                    catch
                    {
                        // ignore
                    }
                });
            }
            else
            {
                var imgUri = GetImageUri(assembly, imageName);
                image = new BitmapImage(imgUri);
            }

            return image;
        }

        public static BitmapImage CreateBitmapImageFromResource(object objectFromImageAssembly, string imageName = null)
        {
            // The default name comes from the runtime type name; an instance of MainView, for
            // example, loads "Images/MainView.png".
            imageName = imageName ?? "Images/" + objectFromImageAssembly.GetType().Name + ".png";
            return CreateBitmapImageFromResource(objectFromImageAssembly.GetType().Assembly, imageName);
        }

        public static Bitmap CreateBitmapFromEmbeddedResource(object objectFromImageAssembly, string imageName)
        {
            return CreateBitmapFromEmbeddedResource(objectFromImageAssembly.GetType().Assembly, imageName);
        }

        public static Bitmap CreateBitmapFromEmbeddedResource(Assembly assembly, string imageName)
        {
            // The resource name is the assembly's simple name, with every ".plugin" removed,
            // followed by ".Images.", imageName and ".png". Assembly "Tools.plugin" with imageName
            // "Open" gives "Tools.Images.Open.png".
            var assemblyName = assembly.GetName().Name.Replace(".plugin", "");
            var resourceName = assemblyName + ".Images." + imageName + ".png";

            var resourceStream = assembly.GetManifestResourceStream(resourceName);

            // A missing manifest resource yields null instead of an exception.
            if (resourceStream == null) return null;

            // The stream stays open, because the returned Bitmap reads from it for its lifetime.
            return new Bitmap(resourceStream);
        }

        public static BitmapImage CreateBitmapImageFromResource(string imageUriString)
        {
            // Returns null for a null or empty string, and the catch below returns null for any
            // failure, including a relative URI string.
            if (string.IsNullOrEmpty(imageUriString)) return null;

            try
            {
                var uri = new Uri(imageUriString, UriKind.Absolute);

                var bitmapImage = new BitmapImage(uri);

                return bitmapImage;
            }
            catch
            {
                return null;
            }
        }

        public static ImageSource GetImageSourceFromImage(Image image)
        {
            // Copies the image into a Bitmap, since the conversion needs GetHbitmap. The copy is
            // disposed once the ImageSource has been created.
            using (var bitmap = new Bitmap(image))
            return GetImageSourceFromBitmap(bitmap);
        }

        public static ImageSource GetImageSourceFromBitmap(Bitmap bitmap)
        {
            // GetHbitmap allocates a GDI bitmap handle. CreateBitmapSourceFromHBitmap copies its
            // pixels, with Int32Rect.Empty selecting the whole bitmap. DeleteObject then frees the
            // handle, which garbage collection would not release.
            var hBitmap = bitmap.GetHbitmap();
            var result = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap,
                IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            NativeMethods.DeleteObject(hBitmap);

            return result;
        }

        public static ImageSource GetImageSourceFromBitmap(string path)
        {
            using (var bitmap = new Bitmap(path))
            return GetImageSourceFromBitmap(bitmap);
        }

        public static Bitmap GetBitmapFromBitmapImage(this BitmapImage bitmapImage)
        {
            using (var outStream = new MemoryStream())
            {
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapImage));
                enc.Save(outStream);
                // Copying detaches the result from the memory stream that is disposed at the end
                // of the outer using.
                using (var bitmap = new Bitmap(outStream))
                return new Bitmap(bitmap);
            }
        }

        /// <summary>
        /// Assume first pixel to be transparent color going +90 degrees anticlockwise
        /// </summary>
        /// <remarks>
        /// https://stackoverflow.com/questions/339063/how-do-you-make-a-bitmap-transparent-in-a-wpf-image
        /// </remarks>
        public static Bitmap ConvertBitmapImage2PngBitmapWithTransparentBackground(BitmapImage bitmapImage)
        {
            // A null input yields null.
            if (bitmapImage == null) return null;
           
            using (var outStream = new MemoryStream())
            {
               // Encoding as PNG keeps the alpha channel when GDI+ decodes the stream.
               BitmapEncoder enc = new PngBitmapEncoder();
               enc.Frames.Add(BitmapFrame.Create(bitmapImage));
               enc.Save(outStream);
               using (var bitmap = new Bitmap(outStream))
               {
                  // MakeTransparent without an argument lets GDI+ choose its default transparent
                  // color. The copy on the next line then detaches the result from the stream.
                  bitmap.MakeTransparent();
                  return new Bitmap(bitmap);
               }
            } 
        }

        public static void ConvertImage2Png(string sourceFile, string targetFile, double resolution = 96.0, Color? sourceColor = null, Color? targetColor = null)
        {
            // A missing source file makes the method return silently, without writing anything.
            if (!File.Exists(sourceFile)) return;

            var src = new Uri(sourceFile, UriKind.RelativeOrAbsolute);

            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            // OnLoad decodes the whole image during EndInit, so the file is not held open
            // afterwards. IgnoreImageCache forces a fresh read even if the same URI was loaded
            // before.
            bitmapImage.CacheOption   = BitmapCacheOption.OnLoad;                
            bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache; 
            bitmapImage.UriSource     = src;
            bitmapImage.EndInit();

            // http://stackoverflow.com/questions/14485684/changing-the-colors-used-in-a-wpf-png-drawing

            var width = bitmapImage.PixelWidth;
            var height = bitmapImage.PixelHeight;
            // Each pixel takes four bytes. A 10×5 image, for example, has a stride of 40 and a
            // buffer of 200 bytes.
            var stride = bitmapImage.PixelWidth * 4;
            var size = bitmapImage.PixelHeight * stride;
            var pixelData = new byte[size];

            // Converting to Bgra32 fixes the byte order of each pixel as blue, green, red, alpha,
            // the layout that ConvertColor indexes.
            var bgraImage = new FormatConvertedBitmap(bitmapImage, PixelFormats.Bgra32, null, 0);
            bgraImage.CopyPixels(pixelData, stride, 0);

            // Recoloring happens only when both colors are given; otherwise the pixels are written
            // unchanged.
            if (sourceColor != null && targetColor!= null)
            {
               ConvertColor(width, height, stride, pixelData, sourceColor.Value, targetColor.Value);
            }

            PixelFormat format = PixelFormats.Bgra32;

            // The single resolution value sets both the horizontal and the vertical DPI of the
            // output.
            var  targetBitmap  = BitmapSource.Create(width, height, resolution, resolution, format, null, pixelData, stride);
            var  encoder       = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(targetBitmap));

            string path         = Path.GetDirectoryName(targetFile);
            string name         = Path.GetFileNameWithoutExtension(targetFile);
            // The extension is always replaced with .png, so "out/icon.bmp" is written as
            // "out/icon.png". A target without a directory part is written relative to the current
            // directory.
            string filePathNew  = Path.Combine(path, name + ".png");

            using (var fileStream = File.Create(filePathNew))
            {
               encoder.Save(fileStream);
            }
        }

        public static void ResizeImage(string sourceFileName, string destFileName, int newWidth)
        {
            Image img;

            // reading file freezes it for further use, so copy it into memory
            using (var streamReader = new Bitmap(sourceFileName))
            {
               // Because of the in-memory copy, the source file is no longer locked when the
               // result is saved, so destFileName may equal sourceFileName.
               img = new Bitmap(streamReader);
            }

            using (img)
            using (var resized = ResizeImage(img, newWidth))
            {
                resized.Save(destFileName);
            }
        }

        public static Image ResizeImage(Image image, int newWidth)
        {
            // Fits the image into a newWidth × newWidth square, and the longer side gets newWidth.
            // A 400×200 image with newWidth 100 has a ratio of 2 and becomes 100×50; a 200×400
            // image has a ratio of 0.5 and becomes 50×100. Square images take the else branch and
            // stay square.
            var newHeight    = newWidth;
            var ratioWH      = (double) image.Width / (double) image.Height;

            if (ratioWH > 1)
            {
               newHeight = (int) (newHeight / ratioWH);
            }
            else
            {
              newWidth = (int) (newWidth * ratioWH);
            }

            return image.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
        }

        /// <summary>
        /// Scales by the smaller of the two axis ratios, so the result fits inside maxWidth ×
        /// maxHeight and keeps its aspect ratio. A zero bound means the image's own size on that
        /// axis. A 400×200 image in a 45×45 box gets scale 0.1125 and becomes 45×22 after
        /// truncation. Larger bounds enlarge the image.
        /// </summary>
        public static Bitmap GetResizedBitmap(Image image, int maxWidth = 0, int maxHeight = 0)
        {
            if (image == null) return null;

            if (maxWidth == 0)  maxWidth  = image.Width;
            if (maxHeight == 0) maxHeight = image.Height;

            var xScale = (double) maxWidth  / image.Width;
            var yScale = (double) maxHeight / image.Height;

            var scale  = Math.Min(xScale, yScale);

            var w = (int) (image.Width  * scale);
            var h = (int) (image.Height * scale);

            var resizedImage = ResizeImage(image, w, h);
            return resizedImage;
        }

        public static Bitmap ConvertToBitmap(this BitmapImage bitmapImage)
        {
            using (var outStream = new MemoryStream())
            {
               BitmapEncoder enc = new BmpBitmapEncoder();
               enc.Frames.Add(BitmapFrame.Create(bitmapImage));
               enc.Save(outStream);
               using (var bitmap = new Bitmap(outStream))
               return new Bitmap(bitmap);
            } 
        }

        /// <summary>
        /// Uses a 45×45 bounding box.
        /// </summary>
        public static Bitmap GetResizedBitmap(Image image)
        {
            return GetResizedBitmap(image, 45, 45);
        }

        /// <summary>
        /// Requires width and height of at least 2. Otherwise Bitmap creation, or GetPixel(1,1),
        /// throws.
        /// </summary>
        private static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect    = new Rectangle(0, 0, width, height);
            var destImage   = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                // SourceCopy overwrites destination pixels instead of blending with them. Starting
                // from the blank bitmap, source alpha is therefore kept as is.
                graphics.CompositingMode    = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode  = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode      = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode    = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // TileFlipXY mirrors the source at its edges during sampling, so bicubic
                    // filtering near the border does not blend in transparent pixels from outside
                    // the image.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }

                // The color of pixel (1,1) is treated as the background. Every pixel of exactly
                // that color becomes transparent.
                destImage.MakeTransparent(destImage.GetPixel(1,1));
            }

            return destImage;
        }

        /// <summary>
        /// Recolors pixels whose hue resembles sourceColor. It compares each pixel's green/red and
        /// blue/red ratios with those of sourceColor, and a pixel matches when both differ by less
        /// than 0.2. Each channel of a match is scaled by target/source. With source (R200, G100,
        /// B50), s1 = 0.5 and s2 = 0.25, so pixel (R100, G50, B25) matches, and its blue becomes 25
        /// / 50 × target blue. Alpha is left unchanged.
        /// </summary>
        private static void ConvertColor(int width,  int height,  int  stride,  byte[] pixelData, Color sourceColor, Color targetColor)
        {
            double s1 = (double) sourceColor.G / sourceColor.R;    // ~ green / red
            double s2 = (double) sourceColor.B / sourceColor.R;    // ~ blue  / red

            for (var ix = 0; ix<width; ix++)
            {
               for (var iy = 0; iy < height; iy++)
               {
                  // Byte offset of pixel (ix, iy). The next three bytes are blue, green and red,
                  // at iz, iz+1 and iz+2.
                  var iz = iy * stride + 4 * ix;

                  // Skips pixels with no red, whose ratios would divide by zero.
                  if (pixelData[iz+2] == 0) continue;

                  double d1 = (double) pixelData[iz+1] / pixelData[iz+2];    // ~ green
                  double d2 = (double) pixelData[iz]   / pixelData[iz+2];    // ~ blue

                  if (Math.Abs(d1-s1) < 0.2 && Math.Abs(d2-s2) < 0.2)
                  {
                     pixelData[iz]      = (byte) ((double) pixelData[iz]   /  sourceColor.B  * targetColor.B);
                     pixelData[iz + 1]  = (byte) ((double) pixelData[iz+1] /  sourceColor.G  * targetColor.G);
                     pixelData[iz + 2]  = (byte) ((double) pixelData[iz+2] /  sourceColor.R  * targetColor.R);
                  }
               }
            }
        }
   }
}
