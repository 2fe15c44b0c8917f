using System.Drawing;

namespace Talrovel.Core.Simulation.UI.Properties
{
    /// <summary>
    /// The pictures of the simulation views. Their image files are not part of the sources, so each
    /// is drawn here in its plainest form: the warning a yellow triangle, the flushing mark a blue
    /// circle, the flushed mark a green one, the others an empty picture of their place. Every
    /// access gives a new bitmap, as the callers change (MakeTransparent) or resize them.
    /// </summary>
    internal static class ImageResources
    {
        internal static Bitmap AVentil => Empty(30, 30);

        internal static Bitmap Bypass => Empty(30, 30);

        internal static Bitmap disinfect => Empty(100, 30);

        internal static Bitmap Splitter => Empty(24, 24);

        internal static Bitmap Telviro => Empty(100, 25);

        internal static Bitmap Spülung
        {
            get
            {
                var bitmap = Empty(16, 16);
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.FillEllipse(Brushes.DodgerBlue, 2, 2, 12, 12);
                }

                return bitmap;
            }
        }

        internal static Bitmap Gespült
        {
            get
            {
                var bitmap = Empty(16, 16);
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.FillEllipse(Brushes.LimeGreen, 2, 2, 12, 12);
                }

                return bitmap;
            }
        }

        internal static Bitmap Warning
        {
            get
            {
                var bitmap = Empty(16, 16);
                using (var g = Graphics.FromImage(bitmap))
                {
                    var triangle = new[] { new Point(8, 1), new Point(15, 14), new Point(1, 14) };
                    g.FillPolygon(Brushes.Gold, triangle);
                    g.DrawPolygon(Pens.Black, triangle);
                    g.DrawLine(Pens.Black, 8, 5, 8, 10);
                    g.DrawLine(Pens.Black, 8, 12, 8, 13);
                }

                return bitmap;
            }
        }

        private static Bitmap Empty(int width, int height)
        {
            return new Bitmap(width, height);
        }
    }
}
