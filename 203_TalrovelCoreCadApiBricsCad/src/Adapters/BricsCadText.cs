/*
 * Converts single-line text between the BricsCAD DBText entity and the CadText graphic primitive,
 * in both directions, inside a transaction supplied by the caller. On the way to the drawing, the
 * CadText scale data is prepared and multiplied by ScaleFactor before position, height, string,
 * rotation, text style and justification are written to the DBText. On the way back, the string,
 * style and justification are read first, then position, height and rotation go into the scale
 * data, which is divided by ScaleFactor and only then assigned to the CadText. Two helpers
 * translate between CadText's separate horizontal and vertical enums and the single
 * AttachmentPoint value.
 */
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.CadFormat;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Document and ScaleFactor, used below, are inherited from BricsCadAdapter; this subclass
    /// supplies only the text-specific hooks.
    /// </summary>
    public class BricsCadText : BricsCadAdapter
    {
        public BricsCadText(Document document)
            : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Text;
        }

        /// <summary>
        /// Returns a DBText with default properties; the write method below changes only entities
        /// that cast to DBText.
        /// </summary>
        protected override Entity CreateConcreteAdapterEntity()
        {
            return new DBText();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadText();
        }

        /// <summary>
        /// Returns silently if either argument has the wrong type, so a mismatched pair leaves the
        /// entity untouched.
        /// </summary>
        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            var cadText = cadGraphicObject as CadText;
            if (cadText == null)
            {
                return;
            }

            var bricsCadText = entity as DBText;
            if (bricsCadText == null)
            {
                return;
            }
            
            // Must run before the reads below, because the written position and height come from
            // _scaleData after scaling, not from the CadText's own fields. The read method
            // reverses this with DivideScaleData and then AssignScaleData.
            cadText.InitScaleData();
            cadText.MultiplyScaleData(ScaleFactor);

            bricsCadText.Position = cadText._scaleData._position;
            bricsCadText.Height = cadText._scaleData._height;
            bricsCadText.TextString = cadText.Text;
            // CadText keeps rotation in degrees and DBText in radians, so 90 degrees is written as
            // about 1.5708.
            bricsCadText.Rotation = CadMath.DegToRad(cadText.Rotation);

            // Opened read-only because the table is only searched, never changed; the using block
            // releases it when the style step ends.
            using (TextStyleTable tst = (TextStyleTable)transaction.GetObject(Document.Database.TextStyleTableId, OpenMode.ForRead))
            {

                string sName = cadText.Style.StyleID;
                // A style name that is not in the table is skipped rather than created, so the
                // entity keeps whatever style it already had.
                if (tst.Has(cadText.Style.StyleID))
                {
                    ObjectId textStyleId = tst[sName];
                    // Assigns only on a real change, avoiding a needless write to the entity.
                    if (bricsCadText.TextStyleId != textStyleId)
                    {
                        bricsCadText.TextStyleId = textStyleId;
                    }
                }

                // Justify is set before AlignmentPoint. For any justification other than BaseLeft,
                // the DBText places its text by AlignmentPoint, so the scaled position is written
                // to both properties.
                AssignAlignmentToBricsCadEntity(bricsCadText, cadText.HorizontalAlignment, cadText.VerticalAlignment);
                bricsCadText.AlignmentPoint = cadText._scaleData._position;
            }
        }

        /// <summary>
        /// Mirror of the write method, with the same silent return when either cast fails.
        /// </summary>
        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            var cadText = cadGraphicObject as CadText;
            if (cadText == null)
            {
                return;
            }

            var bricsCadText = entity as DBText;
            if (bricsCadText == null)
            {
                return;
            }
            
            cadText.Text = bricsCadText.TextString;
            using (TextStyleTableRecord tstr = (TextStyleTableRecord)transaction.GetObject(bricsCadText.TextStyleId, OpenMode.ForRead))
            {
                // If the record cannot be read, Style keeps its previous value while every other
                // field is still updated.
                if (tstr != null)
                {
                    // The style height comes from the record's TextSize, not from the entity's own
                    // Height, which goes into the scale data below.
                    cadText.Style = new CadTextStyle(bricsCadText.TextStyleName, tstr.Font.TypeFace) { Height = tstr.TextSize };
                }
            }

            AssignAlignmentToCadApiObject(cadText, bricsCadText.Justify);
            // Matches the write side: only BaseLeft text is anchored at Position; every other
            // justification is anchored at AlignmentPoint.
            cadText._scaleData._position = bricsCadText.Justify == AttachmentPoint.BaseLeft ? bricsCadText.Position : bricsCadText.AlignmentPoint;
            cadText._scaleData._height = bricsCadText.Height;
            cadText.Rotation = CadMath.RadToDeg(bricsCadText.Rotation);

            // Dividing before assigning turns drawing units back into model values; swapping the
            // two calls would assign unscaled data.
            cadText.DivideScaleData(ScaleFactor);
            cadText.AssignScaleData();
        }

        /// <summary>
        /// Maps each horizontal and vertical pair to one AttachmentPoint. For example, Center with
        /// Default becomes BottomCenter, because Default and Bottom share a case. A vertical value
        /// outside the listed cases leaves Justify unchanged. The Left, Center and Right branches
        /// do not set HorizontalMode.
        /// </summary>
        protected void AssignAlignmentToBricsCadEntity(DBText bricsCadText, CadText.HorizontalJustify horizontalAlignment, CadText.VerticalJustify verticalAlignment)
        {
            switch (horizontalAlignment)
            {
                case CadText.HorizontalJustify.Left:
                    switch (verticalAlignment)
                    {
                        case CadText.VerticalJustify.Top:
                            bricsCadText.Justify = AttachmentPoint.TopLeft;
                            break;

                        case CadText.VerticalJustify.Center:
                            bricsCadText.Justify = AttachmentPoint.MiddleLeft;
                            break;

                        case CadText.VerticalJustify.Baseline:
                            bricsCadText.Justify = AttachmentPoint.BaseLeft;
                            break;

                        case CadText.VerticalJustify.Default:
                        case CadText.VerticalJustify.Bottom:
                            bricsCadText.Justify = AttachmentPoint.BottomLeft;
                            break;
                    }
                    break;

                case CadText.HorizontalJustify.Center:
                    switch (verticalAlignment)
                    {
                        case CadText.VerticalJustify.Top:
                            bricsCadText.Justify = AttachmentPoint.TopCenter;
                            break;

                        case CadText.VerticalJustify.Center:
                            bricsCadText.Justify = AttachmentPoint.MiddleCenter;
                            break;

                        case CadText.VerticalJustify.Baseline:
                            bricsCadText.Justify = AttachmentPoint.BaseCenter;
                            break;

                        case CadText.VerticalJustify.Default:
                        case CadText.VerticalJustify.Bottom:
                            bricsCadText.Justify = AttachmentPoint.BottomCenter;
                            break;
                    }
                    break;

                case CadText.HorizontalJustify.Right:
                    switch (verticalAlignment)
                    {
                        case CadText.VerticalJustify.Top:
                            bricsCadText.Justify = AttachmentPoint.TopRight;
                            break;

                        case CadText.VerticalJustify.Center:
                            bricsCadText.Justify = AttachmentPoint.MiddleRight;
                            break;

                        case CadText.VerticalJustify.Baseline:
                            bricsCadText.Justify = AttachmentPoint.BaseRight;
                            break;

                        case CadText.VerticalJustify.Default:
                        case CadText.VerticalJustify.Bottom:
                            bricsCadText.Justify = AttachmentPoint.BottomRight;
                            break;
                    }
                    break;

                // Aligned and Fit ignore the vertical value. HorizontalMode is set after Justify,
                // so TextAlign or TextFit is the mode left on the entity.
                case CadText.HorizontalJustify.Aligned:
                    bricsCadText.Justify = AttachmentPoint.BaseCenter;
                    bricsCadText.HorizontalMode = TextHorizontalMode.TextAlign;
                    break;

                case CadText.HorizontalJustify.Fit:
                    bricsCadText.Justify = AttachmentPoint.BaseCenter;
                    bricsCadText.HorizontalMode = TextHorizontalMode.TextFit;
                    break;

                // Any other horizontal value resets the entity to plain left, baseline text.
                default:
                    bricsCadText.HorizontalMode = TextHorizontalMode.TextLeft;
                    bricsCadText.Justify = AttachmentPoint.BaseLeft;
                    break;
            }
        }

        /// <summary>
        /// Reverse of the mapping above, covering the twelve Top, Middle, Bottom and Base
        /// combinations. It never yields VerticalJustify.Default, Aligned or Fit, so Center with
        /// Default written out reads back as Center with Bottom.
        /// </summary>
        protected void AssignAlignmentToCadApiObject(CadText cadApiText, AttachmentPoint justify)
        {
            switch (justify)
            {
                case AttachmentPoint.TopLeft:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Top;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;

                case AttachmentPoint.TopCenter:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Top;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Center;
                    break;

                case AttachmentPoint.TopRight:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Top;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Right;
                    break;

                case AttachmentPoint.MiddleLeft:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Center;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;

                case AttachmentPoint.MiddleCenter:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Center;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Center;
                    break;

                case AttachmentPoint.MiddleRight:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Center;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Right;
                    break;

                case AttachmentPoint.BottomLeft:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Bottom;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;

                case AttachmentPoint.BottomCenter:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Bottom;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Center;
                    break;

                case AttachmentPoint.BottomRight:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Bottom;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Right;
                    break;

                case AttachmentPoint.BaseLeft:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Baseline;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;

                case AttachmentPoint.BaseCenter:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Baseline;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Center;
                    break;

                case AttachmentPoint.BaseRight:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Baseline;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Right;
                    break;

                // Any other attachment point is read as Bottom and Left.
                default:
                    cadApiText.VerticalAlignment = CadText.VerticalJustify.Bottom;
                    cadApiText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;
            }
        }
    }
}
