/*
 * Returns a new WPF image showing the source with two diagonal lines crossed over it. WithCross
 * draws the source and both lines into a DrawingVisual and renders that into a Pbgra32
 * RenderTargetBitmap at 96 dpi and the source's pixel size. RenderTargetToBitmapImage then encodes
 * the result as PNG and decodes it into a frozen BitmapImage. The source image is not changed.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Simulation.Extensions
{
    public static class BitmapImageExtensions
    {
        public static BitmapImage WithCross(
            this BitmapImage source,
            Color lineColor,
            double lineThickness = 2)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));

            // The pixel size is used both as the drawing rectangle and as the render target size;
            // at 96 dpi one device-independent unit equals one pixel, so the image fills the
            // target exactly.
            int width = source.PixelWidth;
            int height = source.PixelHeight;

            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
            {
                // Originalbild zeichnen
                dc.DrawImage(source, new Rect(0, 0, width, height));

                // Linie hinzufügen
                System.Windows.Media.Pen pen = new System.Windows.Media.Pen(
                    new SolidColorBrush(lineColor), lineThickness)
                {
                    StartLineCap = PenLineCap.Round,
                    EndLineCap = PenLineCap.Round,
                    LineJoin = PenLineJoin.Round,
                    MiterLimit = 10
                };

                // Corner-to-corner diagonals, top-left to bottom-right and bottom-left to
                // top-right, with round caps.
                dc.DrawLine(pen, new System.Windows.Point(0, 0), new System.Windows.Point(width, height));
                dc.DrawLine(pen, new System.Windows.Point(0, height), new System.Windows.Point(width, 0));
            }

            // DrawingVisual in ein neues BitmapImage rendern
            RenderTargetBitmap rtb = new RenderTargetBitmap(
                width, height, 96, 96, PixelFormats.Pbgra32);
            rtb.Render(dv);

            // RenderTargetBitmap in BitmapImage konvertieren
            return RenderTargetToBitmapImage(rtb);
        }

        private static BitmapImage RenderTargetToBitmapImage(RenderTargetBitmap rtb)
        {
            var encoder = new PngBitmapEncoder();
            // The rendered bitmap becomes a single PNG frame so that it can be read back as an
            // ordinary BitmapImage.
            encoder.Frames.Add(BitmapFrame.Create(rtb));

            using (var stream = new System.IO.MemoryStream())
            {
                encoder.Save(stream);

                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                // The encoded bytes are copied into a separate stream, and OnLoad decodes them at
                // EndInit, so the image does not depend on the disposed using stream.
                bitmapImage.StreamSource = new MemoryStream(stream.ToArray());
                bitmapImage.EndInit();
                // Freezing makes the image read-only, so it can be used from threads other than
                // the one that created it.
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }
    }
}
