/*
 * Defers building a bitmap until Bitmap is first read. It then runs the factory on a new STA
 * thread while the reading thread waits, and rethrows any factory exception on the reader.
 */
using System;
using System.Drawing;

namespace Talrovel.Lorrivan.Simulation.Reporting.Sonstiges
{
    public class LazyChartImage
    {
        private readonly Func<Bitmap> _bitmapFactory;
        private readonly Lazy<Bitmap> _lazyBitmap;

        public LazyChartImage(Func<Bitmap> bitmapFactory)
        {
            _bitmapFactory = bitmapFactory;
            // Lazy's default mode runs the factory at most once, even with concurrent readers, and
            // caches its result, or its exception, for later reads.
            _lazyBitmap = new Lazy<Bitmap>(GenerateBitmapInDedicatedUiThread);
        }

        public Bitmap Bitmap => _lazyBitmap.Value;

        private Bitmap GenerateBitmapInDedicatedUiThread()
        {
            Bitmap bitmap = null;
            Exception exception = null;

            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    bitmap = _bitmapFactory();
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            });

            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();

            if (exception != null)
                throw exception;

            return bitmap;
        }
    }
}
