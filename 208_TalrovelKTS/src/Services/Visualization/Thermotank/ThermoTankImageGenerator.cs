/*
 * Draws a ThermoTank preview by loading a base image from an embedded resource and drawing onto it
 * with GDI+. CreateBitmap converts the TF04 and TF05 sensor distances into pixel rows and stores
 * them, the distances and the Graphics object in fields. The private Add methods read these
 * fields, so they only work inside CreateBitmap after the fields are set. The drawing order puts
 * the fill colours first, then the sensor label boxes, the extension and dimension lines, the
 * distance values and finally the volume brackets.
 */
namespace Talrovel.KTS.Services.Visualization.Thermotank
{
    using Common.Domaintypes.Geometrie;
    using Exceptions;
    using ObjectModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Common.Graphics;
    using Talrovel.Ui.Wpf.Graphics;

    public class ThermoTankImageGenerator
    {
        /// <summary>
        /// Pixel row of the TF02 line, and the zero point for the sensor rows.
        /// AddMasshilfslinieTf02 and the red fill in AddSpeicherinhalt use a literal 125 instead of
        /// this constant, so changing the constant alone moves only part of the drawing.
        /// </summary>
        private const float YPositionTf02 = 125f;
        /// <summary>
        /// Half of the 30-pixel height of the label boxes. Subtracting it from a row centres a box
        /// on that row.
        /// </summary>
        private const float HalbeTextBoxHöhe = 15f;
        private readonly Pen _penMasshilfslinie;
        private readonly Pen _penMasslinie;
        private readonly Font _fühlerFont = new Font("Arial", 20);
        private readonly Color _kalt = Color.FromArgb(255, 0, 128, 192);
        private readonly SolidBrush _solidBrushBlack = new SolidBrush(Color.Black);
        private readonly SolidBrush _solidBrushWhite = new SolidBrush(Color.White);
        private Länge _abstandTf04;
        private Länge _abstandTf05;
        /// <summary>
        /// Its right edge is at 558 + 155 = 713, the x where the extension lines begin. Y is
        /// changed before each sensor is drawn.
        /// </summary>
        private RectangleF _fühlerRectangleF = new RectangleF(558, 110, 155, 30);
        private Graphics _graphics;
        /// <summary>
        /// Kept as a field and disposed before being replaced, so each CreateBitmap call releases
        /// the brush from the previous call.
        /// </summary>
        private LinearGradientBrush _linearGradientBrushRedToBlue;
        private double _yPositionTf04;
        private double _yPositionTf05;

        public ThermoTankImageGenerator()
        {
            _penMasshilfslinie = new Pen(_solidBrushBlack);
            _penMasslinie = new Pen(_solidBrushBlack)
            {
                CustomStartCap = GenerateArrowCap(),
                CustomEndCap = GenerateArrowCap()
            };
        }

        /// <summary>
        /// Maps each sensor distance as a fraction of the cylinder height onto 680 pixels below row
        /// 125. For example, 0.5 m on a 1.0 m cylinder gives 0.5 * 680 + 125 = 465. Throws
        /// KtsException before any drawing if either distance is missing.
        /// </summary>
        public Bitmap CreateBitmap(ThermoTank ktsThermoTank)
        {
            if (!ktsThermoTank.AbstandTF04.HasValue || !ktsThermoTank.AbstandTF05.HasValue)
                throw new KtsException("Zum Anzeigen des ThermoTank Bildes müssen die Fühlerpositionen TF04 und TF05 bekannt sein!");
            _abstandTf04 = ktsThermoTank.AbstandTF04.Value;
            _abstandTf05 = ktsThermoTank.AbstandTF05.Value;
            _yPositionTf04 = (_abstandTf04.InMeter / ktsThermoTank.HöheZylinder.InMeter * 680) + YPositionTf02;
            _yPositionTf05 = (_abstandTf05.InMeter / ktsThermoTank.HöheZylinder.InMeter * 680) + YPositionTf02;
            Bitmap resultImage = ImageHelper.CreateBitmapFromEmbeddedResource(this, "ThermoTank");
            // Assigning the field in the using statement disposes the Graphics object when drawing
            // ends. The field must not be used outside this block.
            using (_graphics = Graphics.FromImage(resultImage))
            {
                //Ausfüllung
                AddSpeicherinhalt();
                AddTf02();
                AddTf04();
                AddTf05();
                //Messungshilfslinien
                AddMasshilfslinieTf02();
                AddMasshilfslinieTf04();
                AddMasshilfslinieTf05();
                //Massen
                AddMasslinieTf04();
                AddMasslinieTf05();
                AddMassTf04();
                AddMassTf05();
                //Bezeichnungen
                AddRücklaufpuffervolumen();
                AddBedarfsVolumen();
                AddVolumenSchalthysterese();
            }
            return resultImage;
        }

        /// <summary>
        /// Returns the fallback image loaded from the NoPreview resource, for callers that cannot
        /// supply TF04 and TF05.
        /// </summary>
        public Bitmap GenerateNoPreviewImage()
        {
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, "NoPreview");
        }

        /// <summary>
        /// Draws a bracket from row 50 down to TF04 at x 328 to 368. The label box is centred on
        /// the bracket midpoint, and the division by 2d keeps the half pixel.
        /// </summary>
        private void AddBedarfsVolumen()
        {
            var punkt1 = new Point(368, 50);
            var punkt2 = new Point(328, 50);
            _graphics.DrawLine(_penMasshilfslinie, punkt1, punkt2);
            var punkt3 = new Point(328, (int)_yPositionTf04);
            _graphics.DrawLine(_penMasshilfslinie, punkt2, punkt3);
            var punkt4 = new Point(368, (int)_yPositionTf04);
            _graphics.DrawLine(_penMasshilfslinie, punkt3, punkt4);
            _graphics.DrawString("Bedarfsvolumen", _fühlerFont, _solidBrushBlack,
                new RectangleF(0, (float)((punkt2.Y + punkt3.Y) / 2d) - HalbeTextBoxHöhe, 330, 30));
        }

        private void AddMasshilfslinieTf02()
        {
            var punkt1 = new Point(713, 125);
            var punkt2 = new Point(858, 125);
            _graphics.DrawLine(_penMasshilfslinie, punkt1, punkt2);
        }

        private void AddMasshilfslinieTf04()
        {
            var punkt1 = new Point(713, (int)_yPositionTf04);
            var punkt2 = new Point(758, (int)_yPositionTf04);
            _graphics.DrawLine(_penMasshilfslinie, punkt1, punkt2);
        }

        private void AddMasshilfslinieTf05()
        {
            var punkt1 = new Point(713, (int)_yPositionTf05);
            var punkt2 = new Point(858, (int)_yPositionTf05);
            _graphics.DrawLine(_penMasshilfslinie, punkt1, punkt2);
        }

        /// <summary>
        /// The arrowed line runs from row 147 to 22 pixels above the TF04 row. This leaves gaps
        /// near the TF02 row and the sensor row so that the arrow caps fit.
        /// </summary>
        private void AddMasslinieTf04()
        {
            var punkt1 = new Point(748, 147);
            var punkt2 = new Point(748, (int)_yPositionTf04 - 22);
            _graphics.DrawLine(_penMasslinie, punkt1, punkt2);
        }

        private void AddMasslinieTf05()
        {
            var punkt1 = new Point(848, 147);
            var punkt2 = new Point(848, (int)_yPositionTf05 - 22);
            _graphics.DrawLine(_penMasslinie, punkt1, punkt2);
        }

        /// <summary>
        /// The value in whole millimetres is placed halfway between the TF02 row and the sensor
        /// row. For example, with TF04 at 465 the text starts at row (465 + 125) / 2 = 295.
        /// </summary>
        private void AddMassTf04()
        {
            _graphics.DrawString($"{_abstandTf04.InMilliMeter:0}", _fühlerFont, _solidBrushBlack, 753,
                (float)((_yPositionTf04 + YPositionTf02) / 2));
        }

        private void AddMassTf05()
        {
            _graphics.DrawString($"{_abstandTf05.InMilliMeter:0}", _fühlerFont, _solidBrushBlack, 848,
                (float)((_yPositionTf05 + YPositionTf02) / 2));
        }

        /// <summary>
        /// The same bracket as AddBedarfsVolumen, running from row 766 up to the TF05 row.
        /// </summary>
        private void AddRücklaufpuffervolumen()
        {
            var punkt1 = new Point(368, 766);
            var punkt2 = new Point(328, 766);
            _graphics.DrawLine(_penMasshilfslinie, punkt1, punkt2);
            var punkt3 = new Point(328, (int)_yPositionTf05);
            _graphics.DrawLine(_penMasshilfslinie, punkt2, punkt3);
            var punkt4 = new Point(368, (int)_yPositionTf05);
            _graphics.DrawLine(_penMasshilfslinie, punkt3, punkt4);
            _graphics.DrawString("Rücklaufpuffervolumen", _fühlerFont, _solidBrushBlack,
                new RectangleF(0, (float)((punkt2.Y + punkt3.Y) / 2d) - HalbeTextBoxHöhe, 330, 30));
        }

        /// <summary>
        /// Fills three bands around TF05 at x 409, 307 wide. For example, with TF05 at 465 it draws
        /// red from 125 to 415, a red-to-cold gradient from 415 to 515 and cold blue from 515 to
        /// 755 - 465 + 515 = 805.
        /// </summary>
        private void AddSpeicherinhalt()
        {
            using (var brushRot = new SolidBrush(Color.Red))
                _graphics.FillRectangle(brushRot, 409, YPositionTf02, 307,
                    (float)(_yPositionTf05 - 50 - 125));
            var posy2 = (float)(_yPositionTf05 - 50);
            var posy3 = (float)(_yPositionTf05 + 50);
            _linearGradientBrushRedToBlue?.Dispose();
            _linearGradientBrushRedToBlue = new LinearGradientBrush(new PointF(243.5f, posy2), new PointF(243.5f, posy3),
                Color.Red, _kalt);
            var posy1 = (float)(_yPositionTf05 - 50);
            _graphics.FillRectangle(_linearGradientBrushRedToBlue, 409, posy1, 307, 100);
            using (var brushKalt = new SolidBrush(_kalt))
                _graphics.FillRectangle(brushKalt, 409, (float)(_yPositionTf05 + 50), 307,
                    (float)(755 - _yPositionTf05));
        }

        /// <summary>
        /// Resets Y to 110 (125 - 15), because the rectangle is shared and AddTf04 and AddTf05 move
        /// it.
        /// </summary>
        private void AddTf02()
        {
            _fühlerRectangleF.Y = 110;
            DrawFühler("TF02 (VL)");
        }

        private void AddTf04()
        {
            _fühlerRectangleF.Y = (float)_yPositionTf04 - HalbeTextBoxHöhe;
            DrawFühler("TF04 (Ein)");
        }

        private void AddTf05()
        {
            _fühlerRectangleF.Y = (float)_yPositionTf05 - HalbeTextBoxHöhe;
            DrawFühler("TF05 (Aus)");
        }

        /// <summary>
        /// A vertical line between the TF04 and TF05 rows. It closes the two brackets drawn by
        /// AddBedarfsVolumen and AddRücklaufpuffervolumen into the hysteresis span, and its label
        /// is centred on it.
        /// </summary>
        private void AddVolumenSchalthysterese()
        {
            var punkt1 = new Point(328, (int)_yPositionTf04);
            var punkt2 = new Point(328, (int)_yPositionTf05);
            _graphics.DrawLine(_penMasshilfslinie, punkt1, punkt2);
            _graphics.DrawString("Volumen Schalthysterese", _fühlerFont, _solidBrushBlack,
                new RectangleF(0, (float)((punkt2.Y + punkt1.Y) / 2d) - HalbeTextBoxHöhe, 330, 30));
        }

        /// <summary>
        /// Fills the box white before writing the text, so the label stays readable over the
        /// coloured fill drawn earlier.
        /// </summary>
        private void DrawFühler(string text)
        {
            _graphics.FillRectangle(_solidBrushWhite, _fühlerRectangleF);
            _graphics.DrawString(text, _fühlerFont, Brushes.Black, _fühlerRectangleF);
        }

        /// <summary>
        /// Builds a closed triangle 10 wide and 20 long as the stroke path, with no fill path. Each
        /// call returns a new cap instance, so the start and end caps are separate objects.
        /// </summary>
        private CustomLineCap GenerateArrowCap()
        {
            var arrowHead = new GraphicsPath();
            arrowHead.StartFigure();

            Point[] points =
            {
                new Point(-5, 0),
                new Point(5, 0),
                new Point(0, 20)
            };

            arrowHead.AddLines(points);
            arrowHead.CloseFigure();
            return new CustomLineCap(null, arrowHead);
        }
    }
}
