using System.Drawing;
using System.Linq;
using System.Windows;
using Talrovel.Core.CadApi.CadFormat;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    ///     Stellt ein Cad Text-Objekt dar. Dieses beinhaltet Informationen über den eigentlichen Text,
    ///     die Position, Höhe, Rotation, horizontale als auch vertikale Ausrichtung und den Text-Style.
    /// </summary>
    public class CadText : CadGraphicObject, ISupportsFiltering, IRotateableObject
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Text;

        /// <summary>
        /// Preset heights in drawing units, passed as the height argument.
        /// </summary>
        public const double TextHeightSmall = 0.125;
        public const double TextHeightNormal = 0.175;
        public const double TextHeightMedium = 0.250;
        public const double TextHeightLarge = 0.350;
        public const double TextHeightExtraLarge = 0.5;
        public const double TextHeightXXL = 1.0;
        public const double TextHeightXXXL = 2.0;
        public const double TextHeightXXXXL = 5.0;
        public const double TextHeightXXXXXL = 10.0;

        public CadText()
        {
            // Text is left null here, so GetBoundingBox would fail until Text is set.
            Style = new CadTextStyle();
            VerticalAlignment = VerticalJustify.Default;
            HorizontalAlignment = HorizontalJustify.Default;
        }

        /// <summary>
        ///     Erstellt eine neue Instanz von der Klasse CadText.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="position"></param>
        /// <param name="height"></param>
        /// <param name="cadTextStyle"></param>
        public CadText(string text, Point3d position, double height = TextHeightNormal, CadTextStyle cadTextStyle = null)
        {
            Text = text;
            Position = position;
            Height = height;
            // A null style falls back to CadTextStyle.DefaultTextStyle; the parameterless
            // constructor instead creates a new CadTextStyle.
            Style = cadTextStyle ?? CadTextStyle.DefaultTextStyle;
        }

        /// <summary>
        ///     Repräsentiert die vertikale Ausrichtung eines Cad Texts.
        /// </summary>
        public enum VerticalJustify
        {
            /// <summary>
            ///     Steht für die Default Werte des CadObjektes.
            /// </summary>
            Default,

            /// <summary>
            ///     Steht für die obere vertikale Ausrichtung eines Cad Textes.
            /// </summary>
            Top,

            /// <summary>
            ///     Steht für die untere vertikale Ausrichtung eines Cad Textes.
            /// </summary>
            Bottom,

            /// <summary>
            ///     Steht für die Basislinien vertikale Ausrichtung eines Cad Textes.
            /// </summary>
            Baseline,

            /// <summary>
            ///     Steht für die mittlere vertikale Ausrichtung eines Cad Textes.
            /// </summary>
            Center
        }

        /// <summary>
        ///     Repräsentiert die horizontale Ausrichtung eines Cad Texts.
        /// </summary>
        public enum HorizontalJustify
        {
            /// <summary>
            ///     Steht für den Default Wert des CadObjektes.
            /// </summary>
            Default,

            /// <summary>
            ///     Steht für die linke horizontale Ausrichtung eines Cad Textes
            /// </summary>
            Left,

            /// <summary>
            ///     Steht für die rechte horizontale Ausrichtung eines Cad Textes
            /// </summary>
            Right,

            /// <summary>
            ///     Steht für die horizontale Ausrichtung eines Cad Textes
            /// </summary>
            Center,

            /// <summary>
            ///     Steht für die zwischen PointOne und PointTwo ausrichetende Höhe eines Cad Textes
            /// </summary>
            Aligned,

            /// <summary>
            ///     Steht für die in die Hölhe des Textes sich einpassende Strecke eines Cad Textes
            /// </summary>
            Fit
        }

        public string Text { get; set; }

        public Point3d Position { get; set; }

        /// <summary>
        ///     Die Texthöhe des Cad Textes. Die Texthöhe ist nicht von der Camera abhängig und hat
        ///     daher auch keinen maxPixelHeight Wert und weist keine Warnung beim Zoomen mehr auf.
        /// </summary>
        public double Height { get; set; }

        public double Rotation { get; set; }

        public VerticalJustify VerticalAlignment { get; set; }
        public HorizontalJustify HorizontalAlignment { get; set; }

        /// <summary>
        ///     Der Cad Text Style. Liegt der Style nicht in der aktuellen Datei vor, so wird der Style noch nicht gesetzt werden,
        ///     sondern dafür eine Exception geworfen.
        /// </summary>
        public CadTextStyle Style { get; set; }

        /// <summary>
        /// Returns the insertion position, not the middle of the text.
        /// </summary>
        public override Point3d CenterPoint
        {
            get { return Position; }
        }

        /// <summary>
        /// Angles add up, with no wrap to 0–360.
        /// </summary>
        public void RotateZ(double angleInDegrees)
        {
            Rotation += angleInDegrees;
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// https://stackoverflow.com/questions/2870927/how-to-calculate-the-best-font-size-to-fit-an-area-in-a-system-drawing-graphics
        /// </summary>
        /// <param name="text"></param>
        /// <param name="fontName"></param>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        public SizeF MeasureString(string text, string fontName, float fontSize)
        {
            // The Font is disposed after measuring.
            var font = new Font(fontName, fontSize);
            var bitmap = new Bitmap(1, 1);
            var graphics = Graphics.FromImage(bitmap);
            var size = graphics.MeasureString(text, font);
            graphics.Dispose();
            bitmap.Dispose();
            font.Dispose();
            return size;
        }
        

        public override BoundingBox GetBoundingBox()
        {
            // The font size is the text Height cast to float, and the measured width is then used
            // as a drawing length.
            var size = MeasureString(Text, Style.FontName, (float) Height);
            var newLineCount = 1 + Text.Count(c => c == '\n');
            // Each extra line moves the box bottom down by 1.7 * Height. Example: 3 lines at 0.175
            // gives an offset of 0.595.
            var offsetBoundingBox = new Vector3d(0, (newLineCount - 1) * Height * 1.7, 0.0);

            var measuredWidth = size.Width;

            // sowohl die Pixelwerte von Text als auch von der Boundingbox sind etwas verschieden
            // weshalb hier noch eine Korrektur multiplikativ vorgenommen wird
            const double xRatioWidth = 1.0295;
            const double xOffsetEnd = 0.03;
            // Example: a measured width of 10 becomes 1.0295 * 10 - 0.03 = 10.265.
            var boxWidth = (xRatioWidth * measuredWidth) - xOffsetEnd;

            var boundingBoxForTest = new BoundingBox(Position - offsetBoundingBox, 
                 Position.Add(new Vector3d(boxWidth, Height, 0)));

            // The box spans from below the first line to one Height above Position, and is then
            // turned by Rotation.
            return boundingBoxForTest.RotateTo(Rotation);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            return GetBoundingBox().TransformBy(transformation);
        }

        /// <summary>
        /// Only Position moves; the transform's rotation and scale change neither Rotation nor
        /// Height.
        /// </summary>
        public override void TransformBy(Matrix3d transformMatrix)
        {
            Position = Position.TransformBy(transformMatrix);
        }

        /// <summary>
        /// The tolerance is not used: a point counts as on the text if it lies inside the measured
        /// box.
        /// </summary>
        public override bool IsPointOn(Point3d point)
        {
            return GetBoundingBox().Contains(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return IsPointOn(point);
        }

        public struct ScaleData
        {
            public Point3d _position;
            public double _height;
        }

        public ScaleData _scaleData;

        public override void InitScaleData()
        {
            _scaleData._position = Position;
            _scaleData._height = Height;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            if (!DoNotUseAdapterScaleFactor)
            {
                _scaleData._position = _scaleData._position.MultiplyBy(scaleFactor);
                _scaleData._height *= scaleFactor;
            }
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (!DoNotUseAdapterScaleFactor)
            {
                _scaleData._position = _scaleData._position.DivideBy(scaleFactor);
                _scaleData._height /= scaleFactor;
            }
        }

        public override void AssignScaleData()
        {
            Position = _scaleData._position;
            Height = _scaleData._height;
        }
    }
}
