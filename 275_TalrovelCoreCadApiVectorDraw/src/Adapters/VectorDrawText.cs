/*
 * Converts between a CadText and a VectorDraw vdText: alignment, text style, insertion point,
 * height, string and rotation. The field mapping lives in static helpers that take the text pair
 * and scale factor as arguments; the instance overrides call them with _figureText and
 * ScaleFactor. Outbound, CreateFigure or ChangeFigure sets _figureText and then copies base and
 * text data onto it; inbound, CreateGraphicObject stores the figure, makes a new CadText and reads
 * the figure into it. Rotation is held in degrees on CadText and in radians on vdText, and
 * position and height are multiplied or divided by the scale factor on the way.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;

using System;

using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawText : VectorDrawAdapter
    {
        protected vdText _figureText;

        protected CadText TextFromCAD { get; set; }
        public CadText TextToCAD => GraphicPrimitive as CadText;

        /// <summary>
        /// Fills a CadText from a figure: alignment, then style, then position and height into
        /// _scaleData, which are divided by scaleFactor before AssignScaleData; text and rotation
        /// are set directly.
        /// </summary>
        public static void CopyTextSpecificDataToCadObject(IDrawing doc,
            CadText cadGraphicObjectText, vdText figureText, double scaleFactor)
        {
            CopyAlignmentToCadObject(cadGraphicObjectText, figureText);

            // A style name not found among the drawing's text styles falls back to the result of
            // CreateDefaultTextStyles.
            cadGraphicObjectText.Style = doc.TextStyles.TryGetTextStyle(figureText.Style.Name) ?? CadTextStyle.CreateDefaultTextStyles();

            cadGraphicObjectText._scaleData._position = figureText.InsertionPoint.AsTeighaPoint();
            cadGraphicObjectText._scaleData._height = figureText.Height;

            cadGraphicObjectText.DivideScaleData(scaleFactor);
            cadGraphicObjectText.Text = figureText.TextString;
            // Radians to degrees: a figure rotation of π/2 gives 90.
            cadGraphicObjectText.Rotation = figureText.Rotation * 180.0 / Math.PI;

            cadGraphicObjectText.AssignScaleData();
        }

        /// <summary>
        /// Neither switch has a default, so a figure value without a case leaves the CadText
        /// alignment as it was.
        /// </summary>
        static private void CopyAlignmentToCadObject(CadText cadGraphicObjectText, vdText figureText)
        {
            switch (figureText.HorJustify)
            {
                case VdConstHorJust.vdTextHorLeft:
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;
                case VdConstHorJust.vdTextHorCenter:
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Center;
                    break;
                case VdConstHorJust.vdTextHorRight:
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Right;
                    break;
                case VdConstHorJust.vdTextHorAlign:
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Aligned;
                    break;
                case VdConstHorJust.vdTextHorFit:
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Fit;
                    break;
            }

            switch (figureText.VerJustify)
            {
                case VdConstVerJust.vdTextVerBaseline:
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Baseline;
                    break;
                case VdConstVerJust.vdTextVerBottom:
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Bottom;
                    break;
                // vdTextVerMid and Center map to each other in both directions.
                case VdConstVerJust.vdTextVerMid:
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Center;
                    break;
                case VdConstVerJust.vdTextVerTop:
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Top;
                    break;
            }
        }

        public static void CopyTextSpecificDataToFigure(vdDocument doc, vdText figureText, CadText cadGraphicObjectText, double scaleFactor)
        {
            CopyAlignmentToFigure(figureText, cadGraphicObjectText);

            // An empty StyleID leaves the figure's style untouched, keeping whatever style the
            // figure already had.
            if (!String.IsNullOrEmpty(cadGraphicObjectText.Style.StyleID))
            {
                vdTextstyle style = doc.TextStyles.FindName(cadGraphicObjectText.Style.StyleID);
                if (style == null)
                {
                    style = doc.TextStyles.Add(cadGraphicObjectText.Style.StyleID);
                    style.FontFile = cadGraphicObjectText.Style.FontName;
                }
                figureText.Style = style;
            }

            // Position and height are scaled here; the inbound path divides by the same factor.
            cadGraphicObjectText.InitScaleData();
            cadGraphicObjectText.MultiplyScaleData(scaleFactor);

            figureText.InsertionPoint = cadGraphicObjectText._scaleData._position.AsVdrawPoint();
            figureText.TextString = cadGraphicObjectText.Text;
            // A zero height is skipped, so the figure keeps its previous height rather than
            // getting zero.
            if (cadGraphicObjectText._scaleData._height != 0)
                figureText.Height = cadGraphicObjectText._scaleData._height;

            // Degrees to radians: 90 becomes π/2, about 1.5708.
            figureText.Rotation = cadGraphicObjectText.Rotation * Math.PI / 180.0;
        }

        static private void CopyAlignmentToFigure(vdText figureText, CadText cadGraphicObjectText)
        {
            switch (cadGraphicObjectText.HorizontalAlignment)
            {
                case CadText.HorizontalJustify.Left:
                    figureText.HorJustify = VdConstHorJust.vdTextHorLeft;
                    break;
                case CadText.HorizontalJustify.Center:
                    figureText.HorJustify = VdConstHorJust.vdTextHorCenter;
                    break;
                case CadText.HorizontalJustify.Right:
                    figureText.HorJustify = VdConstHorJust.vdTextHorRight;
                    break;
                case CadText.HorizontalJustify.Aligned:
                    figureText.HorJustify = VdConstHorJust.vdTextHorAlign;
                    break;
                case CadText.HorizontalJustify.Fit:
                    figureText.HorJustify = VdConstHorJust.vdTextHorFit;
                    break;
                // Unmapped values fall back to Left here and to vdTextVerMid below, unlike the
                // inbound mapping, which has no fallback.
                default:
                    figureText.HorJustify = VdConstHorJust.vdTextHorLeft;
                    break;
            }

            switch (cadGraphicObjectText.VerticalAlignment)
            {
                case CadText.VerticalJustify.Baseline:
                    figureText.VerJustify = VdConstVerJust.vdTextVerBaseline;
                    break;
                case CadText.VerticalJustify.Bottom:
                    figureText.VerJustify = VdConstVerJust.vdTextVerBottom;
                    break;
                case CadText.VerticalJustify.Center:
                    figureText.VerJustify = VdConstVerJust.vdTextVerMid;
                    break;
                case CadText.VerticalJustify.Top:
                    figureText.VerJustify = VdConstVerJust.vdTextVerTop;
                    break;
                default:
                    figureText.VerJustify = VdConstVerJust.vdTextVerMid;
                    break;
            }
        }

        public override void ChangeFigure(vdDocument doc)
        {
            if (String.IsNullOrEmpty(TextToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            // A handle is required because the existing figure is found by it; a non-text figure
            // throws instead of being edited.
            vdObject obj = doc.FindFromHandle(new vdHandle(TextToCAD.Handle), typeof(vdFigure));

            _figureText = obj as vdText;

            if (_figureText != null)
            {
                _figureText.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(TextToCAD, _figureText, doc);
                CopySpecificDataToFigure(doc);
                _figureText.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdText");
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            // Needs _figureText and TextFromCAD, both set by CreateGraphicObject before it calls
            // this.
            CopyBaseDataToCadObject(_figureText, TextFromCAD);
            CopyTextSpecificDataToCadObject(doc, TextFromCAD, _figureText, ScaleFactor);
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            CopyTextSpecificDataToFigure(doc, _figureText, TextToCAD, ScaleFactor);
        }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureText = new vdText();
            _figureText.SetUnRegisterDocument(doc);
            // Defaults are applied before copying so the copies override them; anything the copies
            // skip, such as a zero height, keeps the default.
            _figureText.setDocumentDefaults();
            CopyBaseDataToFigure(TextToCAD, _figureText, doc);
            CopySpecificDataToFigure(doc);
            return _figureText;
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The new CadText carries the caller's doNotUseScaleFactor choice before its data is
            // filled in.
            _figureText = figure as vdText;
            TextFromCAD = new CadText() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);

            return TextFromCAD;
        }
    }
}
