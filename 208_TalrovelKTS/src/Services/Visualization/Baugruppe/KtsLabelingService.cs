/*
 * Writes a centred name label, optionally framed, onto an assembly image. Each public method gets
 * the part's image info from ImageRepository for the label position, then draws the part's
 * Bezeichnung there. The input bitmap is changed in place and returned.
 */
namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Database;

    public class KtsLabelingService
    {
        #region  private members
        private readonly ImageRepository _ImageDataRepository;
        #endregion

        public KtsLabelingService(ImageRepository imageDataRepository)
        {
            _ImageDataRepository = imageDataRepository;
        }

        public Bitmap LabelThermoBoxBitmap(Bitmap bitmap, ThermoBox ktsThermoBox)
        {
            var imageInfo = _ImageDataRepository.GetImageDataInfo(ktsThermoBox, ktsThermoBox.AnzahlInKaskade, false);
            return AddLabelToBitmap(bitmap, ktsThermoBox.Bezeichnung, imageInfo.LabelPosition);
        }

        public Bitmap LabelThermoTankBitmap(Bitmap bitmap, ThermoTank ktsThermoTank)
        {
            // Tank labels look up image info with true as the third argument, box labels with
            // false.
            var imageInfo = _ImageDataRepository.GetImageDataInfo(ktsThermoTank, ktsThermoTank.AnzahlInKaskade, true);
            return AddLabelToBitmap(bitmap, ktsThermoTank.Bezeichnung, imageInfo.LabelPosition);
        }


        private Bitmap AddLabelToBitmap(Bitmap bitmap, string label, Point position, bool createBorder = true)
        {
            // A null or blank label gets no frame.
            if (string.IsNullOrWhiteSpace(label))
                createBorder = false;
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (Font drawFont = new Font("Tahoma", 10))
                {
                Brush drawBrush = Brushes.Black;
                SizeF drawStringSize = g.MeasureString(label, drawFont);
                // Centring: a 60×16 text at position (100, 50) is drawn from (70, 42).
                int X = (int)(drawStringSize.Width / 2);
                int Y = (int)(drawStringSize.Height / 2);
                int drawPointX = position.X - X;
                int drawPointY = position.Y - Y;

                g.DrawString(label, drawFont, drawBrush, drawPointX, drawPointY);

                if (createBorder)
                {
                    using (Pen borderPen = new Pen(Color.Black, 1))
                    {
                        // The frame starts 4 px left of the text and is 4 px wider, so in the
                        // example above it spans x 66 to 130. Its top and height match the text.
                        g.DrawRectangle(borderPen, drawPointX - 4, drawPointY, drawStringSize.Width + 4, drawStringSize.Height);
                    }
                }
                }
                g.Flush();
            }
            return bitmap;
        }
    }
}
