/*
 * Represents a text entity: a string placed at a position, with a height, a rotation and a text
 * style, built on the shared CadGraphicObject behaviour. Geometry edits go through TransformBy,
 * which moves the insertion position, and RotateZ and Move reuse it. The bounding box is estimated
 * from the character count and the height, not from font metrics. It is null when the height is
 * zero or negative, or when X and Y are both zero. A ScaleData snapshot lets callers scale the
 * height and position by a factor and later restore the saved values. InitScaleData or
 * AssignScaleData must run first.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
   public class CadText:CadGraphicObject,ISupportsFiltering, IRotateableObject
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Text;

        #region EnumTextHeight
        /// <summary>
        /// 1/8"
        /// </summary>
        public const double TextHeightSmall = 0.125;
        /// <summary>
        /// Default height the constructor uses when no height is given.
        /// </summary>
        public const double TextHeightNormal = 0.175;
        /// <summary>
        /// ¼"
        /// </summary>
        public const double TextHeightMedium = 0.25;
        public const double TextHeightLarge = 0.35;
        /// <summary>
        /// ½"
        /// </summary>
        public const double TextHeightExtraLarge = 0.5;
        /// <summary>
        /// 1"
        /// </summary>
        public const double TextHeightXXL  = 1.0;
        /// <summary>
        /// 2"
        /// </summary>
        public const double TextHeightXXXL = 2.0;
        /// <summary>
        /// 5"
        /// </summary>
        public const double TextHeightXXXXL = 5.0;
        /// <summary>
        /// 10"
        /// </summary>
        public const double TextHeightXXXXXL = 10.0;
        #endregion EnumTextHeight

        #region public properties

        public String Text { get { return _text; } set { _text = value; } }
        public Point3d Position { get { return _position; } set { _position = value; } }
        public double Height { get { return _height; } set { _height = value; } }
        public double Rotation { get { return _rotation; }set { _rotation = value; } }

        public CadTextStyle Style { get { return _cadTextStyle; } set { _cadTextStyle = value; } }
        #endregion public properties
        #region data fields

        /// <summary>
        /// This is a mutable struct field, so the Init, Assign, Multiply and Divide methods update
        /// it in place. Its default value holds height 0 at the origin.
        /// </summary>
        public ScaleData _scaleData;
        private String _text;
        private Point3d _position;
        private double _height;
        private double _rotation;
        private CadTextStyle _cadTextStyle;
        #endregion data fields

        #region CadText constructor(s)

        public CadText()
        {
        }

        /// <summary>
        /// A null style is replaced by a new default style (DEND_TEXT on Arial), because
        /// GetBoundingBox reads Style. Rotation starts at 0. The parameterless constructor leaves
        /// Style null.
        /// </summary>
        public CadText(
            String text,
            Point3d position,
            double height=TextHeightNormal,
             CadTextStyle cadTextStyle=null)
        {
            _text = text;
            _position = position;
            _height = height;
            _cadTextStyle = cadTextStyle == null ? CadTextStyle.CreateDefaultTextStyles() : cadTextStyle;
        }
        #endregion CadText constructor(s)

        #region ToString (text stripped of all "formatting control" characters) - public override
        /// <summary>
        /// Removes all non-printables, including Microsofts formatting characters
        /// </summary>
        public override String ToString()
        {
            // A null text yields an empty string. Example: "A\tB\r\n" becomes "AB", because tab,
            // CR and LF are control characters.
            return new String((_text ?? String.Empty).Where(c => !Char.IsControl(c)).ToArray());
        }
        #endregion

        #region RotateZ (angle in degrees) - public
        public void RotateZ(double angleInDegrees)
        {
            Matrix3d matrix = new Teigha.Geometry.Matrix3d();
            Point3d center = new Point3d(0, 0, 0);
            // The pivot is captured before the first Move, because Move changes _position.
            Point3d pivot = _position;

            // Degrees become radians (90 gives PI/2), and the rotation is about the Z axis through
            // the origin. Shifting by minus the pivot first and plus the pivot afterwards turns
            // this into a rotation about the text's own position. Position therefore ends where it
            // started.
            matrix = Matrix3d.Rotation(Math.PI * angleInDegrees / 180, Vector3d.ZAxis, center);
            this.Move(new Vector3d(-1 * pivot.X, -1 * pivot.Y, -1 * pivot.Z));
            this.TransformBy(matrix);
            this.Move(new Vector3d(pivot.X, pivot.Y, pivot.Z));
        }

        #endregion RotateZ

        #region CenterPoint - public override

        /// <summary>
        /// Only the getter is overridden, so reads return Position. The inherited setter still
        /// writes to the base property's own storage, which this getter never reads.
        /// </summary>
        public override Point3d CenterPoint
        {
            get { return this.Position; }
        }
        #endregion CenterPoint

        #region MeasureString(Use a simple Heuristic to estimate text size) - private
        /// <summary>
        /// Height equals the text height, and width is 0.8 of the height per character. Example:
        /// height 0.25 with "ABCD" gives 0.8 by 0.25. text must not be null.
        /// </summary>
        private SizeF MeasureString(String text, String fontName, float fontSize)
        {
            int textLength = text.Length;
            SizeF result = new SizeF();

            result.Height = (float)this.Height;
            result.Width = (float)(this.Height * 0.8 * textLength);

            return result;
        }
        #endregion MeasureString(Use a simple Heuristic to estimate text size) - private

        #region GetBoundingBox - public override
        /// <summary>
        /// Gets the bounding box.
        /// </summary>
// ReSharper disable RedundantBaseQualifier
        public override  BoundingBox GetBoundingBox()  
// ReSharper restore RedundantBaseQualifier
        {
            // The box stays null unless the height is positive and the position has a nonzero X or
            // Y. Example: (0,0,5) is rejected because X and Y are both zero.
            BoundingBox result = null;

            // nur gültige Texte verwenden
            if (this.Height > 0 && this.Position != Point3d.Origin && (this.Position.X != 0 || this.Position.Y != 0))
            {

/*
    Texte mit der Höhe 0 und einer Position auf 0,0,0 werden ausgefiltert
    ( können wohl in Workflows, (z.B. beim Ausbubblen) beim Offset generiert worden sein.)
*/

                SizeF stringSize;
                // Style must be non-null here.
                if (this.Style.IsShxFont())
                {
                    // Font ist nicht von Autocad gerendert worden
                    stringSize = this.MeasureString(this.Text, "Times New Roman", 10);

                }
                else
                {
                    stringSize = this.MeasureString(this.Text, this.Style.FontName, 10);
                }

                // Rescales the measured width to the text height. With the heuristic this comes to
                // 0.8 × length × Height.
                SizeF size = new SizeF(
                    (float)(stringSize.Width / stringSize.Height * this.Height),
                    (float)this.Height
                    );

                // The box is axis-aligned in X and Y, extends right and up from the insertion
                // point, and keeps its Z. Example: "ABCD" at (10,20,0) with height 0.25 spans
                // (10,20,0) to (10.8,20.25,0).
                Point3d lowerLeft = this.Position;
                Point3d upperRight = new Point3d(
                    this.Position.X + size.Width,
                    this.Position.Y + size.Height,
                    this.Position.Z
                );

                result = new BoundingBox(lowerLeft, upperRight);
            }
            return result;
        }
        #endregion GetBoundingBox - public override


        #region GetTransformedBoundingBox - public override
        /// <summary>
        /// A filtered-out text passes null through. Otherwise a new box is built from the corners
        /// and transformed.
        /// </summary>
        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            BoundingBox result = null;
            BoundingBox boundingBox = this.GetBoundingBox();

            if (boundingBox != null)
            {
                result = new BoundingBox(
                    boundingBox.LowerLeft,
                    boundingBox.UpperRight);

                result.TransformBy(transformation);
            }

            return result;
        }
        #endregion GetTransformedBoundingBox - public override

        #region TransformBy(Matrix3d transformMatrix) - public override

        public override void TransformBy(Matrix3d transformMatrix)
        {
            // The base call only writes the separate CenterPoint storage. The next line is what
            // actually moves the text.
            base.TransformBy(transformMatrix);
            this._position       = _position      .TransformBy(transformMatrix);
        }
        #endregion TransformBy(Matrix3d transformMatrix) - public override

        #region IsPointOn (Is the point on the text object?) - public overrid
        public override bool IsPointOn(Point3d point)
        {

            return true;
        }
        #endregion IsPointOn (Is the point on the text object?) - public overrid

        #region IsPointInside (Is the point inside the text Object?) - public override
        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {

            return true;
        }
        #endregion IsPointInside (Is the point inside the text Object?) - public override

        #region InitScaleData - public override

        /// <summary>
        /// Snapshots the current height and position. MultiplyScaleData and DivideScaleData read
        /// only this snapshot, so it must be taken first.
        /// </summary>
        public override void InitScaleData()
        {
            _scaleData._position = Position;
            _scaleData._height = Height;
        }
        #endregion InitScaleData - public override

        #region MultiplyScaleData (vergrössere die Geometriedaten ) - public override

        /// <summary>
        /// Scales from the snapshot, not from the current values, so repeated calls do not
        /// compound. Example: height 0.25 at (1,2,0) with factor 4 gives height 1.0 at (4,8,0) on
        /// every call. Position is scaled about the origin.
        /// </summary>
        public override void MultiplyScaleData(double scaleFactor)
        {
            // set new Scale
            this.Height = _scaleData._height * scaleFactor;

            // scale the position
            this.Position = new Point3d(
                        _scaleData._position.X * scaleFactor,
                        _scaleData._position.Y * scaleFactor,
                        _scaleData._position.Z * scaleFactor
                    );
        }
        #endregion MultiplyScaleData (vergrössere die Geometriedaten ) - public override

        #region DivideScaleData (ziehe die Geometriedaten der Figur wieder ab bzw verkleinere sie) - public override

        /// <summary>
        /// Restores the saved height and position, undoing MultiplyScaleData whatever factor it
        /// used.
        /// </summary>
        public override void DivideScaleData(double scaleFactor)
        {
            // set old Scale
            this.Height = _scaleData._height;
            this.Position = _scaleData._position;
        }
        #endregion DivideScaleData (ziehe die Geometriedaten der Figur wieder ab bzw verkleinere sie) - public override

        #region AssignScaleData - public override

        /// <summary>
        /// Records the current values as the new baseline, so a later DivideScaleData returns to
        /// this state rather than to an earlier one.
        /// </summary>
        public override void AssignScaleData()
        {
            _scaleData._position = Position;
            _scaleData._height = Height;
        }
        #endregion AssignScaleData - public override

        #region public struct ScaleData

        public struct ScaleData
        {
            public Point3d _position;
            public double _height;
        }
        #endregion public struct ScaleData

    }
}
