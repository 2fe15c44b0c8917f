/*
 * Renders a WPF UserControl off-screen into a bitmap, and parses XAML text into a DataTemplate.
 * Each render method gives the control a temporary HwndSource root, forces measure, arrange and
 * layout at the requested size, and flushes the dispatcher down to Loaded priority. It then draws
 * the control into a 32-bit premultiplied RenderTargetBitmap. CreateRenderedImage returns that WPF
 * bitmap as is. CreateRenderedBitmap turns it into a GDI+ Bitmap through BitmapFromSource, which
 * round-trips it through a BMP-encoded memory stream.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Threading;
using System.IO;
using System.Resources;
using Talrovel.Ui.Wpf.Graphics;
using System;

namespace Talrovel.Ui.Wpf.Extensions
{
    public static class UserControlExtensions
    {
        public static System.Windows.Media.Imaging.BitmapSource CreateRenderedImage(this UserControl control, int width, int height, double dpiX = 96, double dpiY = 96)
        {
            // The control becomes the root visual of a temporary window source, so it sits in a
            // live visual tree while it is laid out and rendered. The source is disposed when the
            // using block ends, after the bitmap has been produced.
            using (var windowSource = new System.Windows.Interop.HwndSource(new System.Windows.Interop.HwndSourceParameters()) { RootVisual = control })
            {
                control.Measure(new Size(width, height));
                control.Arrange(new Rect(new Size(width,height)));
                control.UpdateLayout();

                // Invoking an empty delegate at Loaded priority blocks until the queued work of
                // higher priority has run, such as data binding and layout, so the rendered frame
                // reflects it.
                control.Dispatcher.Invoke(DispatcherPriority.Loaded, new Action(delegate { }));

                // Force WPF layout and then render the control to a bitmap  
                System.Windows.Media.Imaging.RenderTargetBitmap bmp = new System.Windows.Media.Imaging.RenderTargetBitmap(width, height, dpiX, dpiY, System.Windows.Media.PixelFormats.Pbgra32);
                // Width and height serve both as the layout size and as the bitmap's pixel size.
                bmp.Render(control);

                return bmp;
            }
        }

        public static System.Drawing.Bitmap CreateRenderedBitmap(this UserControl control, int width, int height, double dpiX = 96, double dpiY = 96)
        {
            using (var windowSource = new System.Windows.Interop.HwndSource(new System.Windows.Interop.HwndSourceParameters()) { RootVisual = control })
            {
                control.Measure(new Size(width, height));
                control.Arrange(new Rect(new Size(width, height)));
                control.UpdateLayout();

                control.Dispatcher.Invoke(DispatcherPriority.Loaded, new Action(delegate { }));

                // Force WPF layout and then render the control to a bitmap  
                var bmp = new System.Windows.Media.Imaging.RenderTargetBitmap(width, height, dpiX, dpiY, System.Windows.Media.PixelFormats.Pbgra32);
                bmp.Render(control);

                // The GDI+ conversion happens inside the using block, before the temporary window
                // source is disposed.
                return BitmapFromSource(bmp);
            }
        }

        private static System.Drawing.Bitmap BitmapFromSource(System.Windows.Media.Imaging.BitmapSource bitmapsource)
        {
            System.Drawing.Bitmap bitmap;
            using (System.IO.MemoryStream outStream = new System.IO.MemoryStream())
            {
                System.Windows.Media.Imaging.BitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                // A GDI+ Bitmap built from a stream needs that stream for its whole lifetime.
                // Copying it into a new Bitmap detaches the result, so the memory stream can be
                // disposed.
                using (System.Drawing.Bitmap streamBitmap = new System.Drawing.Bitmap(outStream))
                {
                    bitmap = new System.Drawing.Bitmap(streamBitmap);
                }
            }
            return bitmap;
        }

      
    }


    public static class XamlExtensions
    {
        public static DataTemplate CreateDataTemplateFromXamlString(this string template)
        {
            DataTemplate retval;
            using (MemoryStream sm = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(template)))
            {
                // XamlReader.Load throws on malformed XAML. When the root element is valid but not
                // a DataTemplate, the `as` cast yields null.
                retval = XamlReader.Load(sm) as DataTemplate;
            }

            return retval;
        }
    }
}
