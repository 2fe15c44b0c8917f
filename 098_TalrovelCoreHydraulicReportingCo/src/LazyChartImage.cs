/*
 * Defers building a chart bitmap until Bitmap is first read. It then runs the supplied factory on
 * a new single-threaded-apartment thread and waits for it, so a factory that needs an STA thread
 * works from any calling thread.
 */
using System;
using System.Threading;
using Image = System.Drawing.Bitmap;

namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class LazyChartImage
    {
        private readonly Func<Image> _bitmapFactory;
        private readonly Lazy<Image> _lazyBitmap;

        public LazyChartImage(Func<Image> bitmapFactory)
        {
            _bitmapFactory = bitmapFactory;
            // Lazy with only a factory is thread-safe, so concurrent readers of Bitmap share one
            // result and the factory runs once; an exception it throws is cached and thrown again
            // on later reads.
            _lazyBitmap = new Lazy<Image>(GenerateBitmapInDedicatedUiThread);
        }

        public Image Bitmap
        {
            get { return _lazyBitmap.Value; }
        }

        private Image GenerateBitmapInDedicatedUiThread()
        {
            Image bitmap = null;
            Exception exception = null;

            var uiThread = new Thread(() => {
                try
                {
                    bitmap = _bitmapFactory();
                }
                catch (Exception e)
                {
                    exception = e;
                }
            });

            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            // Join blocks the reader until the factory ends; an exception caught on the worker
            // thread is rethrown below, so it reaches the reading thread.
            uiThread.Join();

            if (exception != null)
            {
                throw exception;
            }

            return bitmap;
        }
    }
}
