/*
 * Converts single-line text in both directions between the CAD CadText model and the VectorDraw
 * vdText figure. Cad-to-figure goes through CreateFigure for new figures or ChangeFigure for
 * existing ones; both fill the _figureText field before CopySpecificDataToFigure reads it.
 * Figure-to-cad goes through CreateGraphicObject, which sets _figureText and TextFromCAD before
 * CopyDataToCadObject reads both. The public static helpers do the actual mapping of alignment,
 * style, position, height, text and rotation, so other code can reuse them with its own scale
 * factor.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawText : VectorDrawAdapter
    {
        /// <summary>
        /// Figure being written or read; it is set by CreateFigure, ChangeFigure or
        /// CreateGraphicObject and stays null until one of them runs.
        /// </summary>
        protected vdText _figureText;

        /// <summary>
        /// Target object of the figure-to-cad direction; only CreateGraphicObject creates it.
        /// </summary>
        protected CadText TextFromCAD { get; set; }

        public CadText TextToCAD
        {
            get { return this.GraphicPrimitive as CadText; }
        }

        public static void CopyTextSpecificDataToCadObject(CadDocument doc, CadText cadGraphicObjectText, vdText figureText, double scaleFactor)
        {
            CopyAlignmentToCadObject(cadGraphicObjectText, figureText);
            // A style name unknown to the CAD document falls back to the result of
            // CadTextStyle.CreateDefaultTextStyles, so Style is not left null.
            cadGraphicObjectText.Style = (doc.TextStyles.TryGetTextStyle(figureText.Style.Name))
                                         ?? CadTextStyle.CreateDefaultTextStyles();

            // Raw position and height go into the scale data first, and DivideScaleData is then
            // applied with the scale factor. AssignScaleData runs last, after text and rotation
            // are set. The to-figure direction uses MultiplyScaleData with the same factor.
            cadGraphicObjectText._scaleData._position = figureText.InsertionPoint.AsTeighaPoint();
            cadGraphicObjectText._scaleData._height = figureText.Height;
            cadGraphicObjectText.DivideScaleData(scaleFactor);
            cadGraphicObjectText.Text = figureText.TextString;
            // Converts radians to degrees: a figure rotation of PI/2 gives 90.
            cadGraphicObjectText.Rotation = figureText.Rotation*180.0d/System.Math.PI;
            cadGraphicObjectText.AssignScaleData();
        }

        /// <summary>
        /// Exact inverse of CopyAlignmentToFigure for the listed values, so a round trip keeps the
        /// alignment; a justification not listed leaves the CAD object's current value unchanged.
        /// </summary>
        private static void CopyAlignmentToCadObject(CadText cadGraphicObjectText, vdText figureText)
        {
            switch (figureText.HorJustify)
            {
                case VdConstHorJust.TL_JUST: // Oben Links
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Left;
                    break;
                case VdConstHorJust.TR_JUST: // Oben rechts
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Center;
                    break;
                case VdConstHorJust.CENTER_JUST: // Mitte Mitte
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Right;
                    break;
                case VdConstHorJust.MID_LEFT_JUST: // Mitte links
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Middle;
                    break;
                case VdConstHorJust.MID_RIGHT_JUST: //Mitte rechts
                    cadGraphicObjectText.HorizontalAlignment = CadText.HorizontalJustify.Fit;
                    break;
            }

            switch (figureText.VerJustify)
            {
                case VdConstVerJust.BASE_JUST: // BaseLine
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Bottom;
                    break;
                case VdConstVerJust.MID_JUST: // Mitte
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Middle;
                    break;
                case VdConstVerJust.TOP_JUST: // Oben
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Top;
                    break;
                case VdConstVerJust.BOTTOM_JUST:
                    cadGraphicObjectText.VerticalAlignment = CadText.VerticalJustify.Baseline;
                    break;
            }
        }

        public static void CopyTextSpecificDataToFigure(vdDocument doc, vdText figureText, CadText cadGraphicObjectText, double scaleFactor)
        {
            CopyAlignmentToFigure(figureText, cadGraphicObjectText);

            // An empty StyleID leaves the figure's style as it is. A named style that is missing
            // from the VectorDraw document is added under that name, with the CAD font as its font
            // file, before the figure is pointed at it.
            if (!string.IsNullOrEmpty(cadGraphicObjectText.Style.StyleID))
            {
                vdTextstyle style = doc.TextStyles.FindName(cadGraphicObjectText.Style.StyleID);

                if (style == null)
                {
                    style = doc.TextStyles.Add(cadGraphicObjectText.Style.StyleID);
                    style.FontFile = cadGraphicObjectText.Style.FontName;
                }

                figureText.Style = style;
            }

            // The scale data is reinitialised and multiplied by scaleFactor before position and
            // height are read from it, so the figure receives the scaled values.
            cadGraphicObjectText.InitScaleData();
            cadGraphicObjectText.MultiplyScaleData(scaleFactor);
            figureText.InsertionPoint = cadGraphicObjectText._scaleData._position.AsVdrawPoint();
            figureText.TextString = cadGraphicObjectText.Text;
            // A zero height is not written, so the figure keeps its current height.
            if (cadGraphicObjectText._scaleData._height != 0)
            {
                figureText.Height = cadGraphicObjectText._scaleData._height;
            }
            // Degrees to radians: 90 becomes PI/2.
            figureText.Rotation = (cadGraphicObjectText.Rotation * System.Math.PI) / 180;
        }

        /// <summary>
        /// CAD values that are not listed fall back to TL_JUST horizontally and TOP_JUST
        /// vertically.
        /// </summary>
        private static void CopyAlignmentToFigure(vdText figureText, CadText cadGraphicObjectText)
        {
            switch (cadGraphicObjectText.HorizontalAlignment)
            {
                case CadText.HorizontalJustify.Left: // Oben Links 
                    figureText.HorJustify = VdConstHorJust.TL_JUST;
                    break;
                case CadText.HorizontalJustify.Center: // Oben rechts
                    figureText.HorJustify = VdConstHorJust.TR_JUST;
                    break;
                case CadText.HorizontalJustify.Right: // Mitte Mitte
                    figureText.HorJustify = VdConstHorJust.CENTER_JUST;
                    break;
                case CadText.HorizontalJustify.Middle: // Mitte links
                    figureText.HorJustify = VdConstHorJust.MID_LEFT_JUST;
                    break;
                case CadText.HorizontalJustify.Fit: // Mitte rechts
                    figureText.HorJustify = VdConstHorJust.MID_RIGHT_JUST;
                    break;
                default:
                    figureText.HorJustify = VdConstHorJust.TL_JUST;
                    break;
            }

            switch (cadGraphicObjectText.VerticalAlignment)
            {
                case CadText.VerticalJustify.Bottom: // BaseLine
                    figureText.VerJustify = VdConstVerJust.BASE_JUST;
                    break;
                case CadText.VerticalJustify.Middle: // Mitte
                    figureText.VerJustify = VdConstVerJust.MID_JUST;
                    break;
                case CadText.VerticalJustify.Top: // Oben
                    figureText.VerJustify = VdConstVerJust.TOP_JUST;
                    break;
                case CadText.VerticalJustify.Baseline:
                    figureText.VerJustify = VdConstVerJust.BOTTOM_JUST;
                    break;

                default: // Oben
                    figureText.VerJustify = VdConstVerJust.TOP_JUST;
                    break;
            }
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // Updating needs the handle stored by SubmitTo; without it the figure cannot be found.
            if (string.IsNullOrEmpty(TextToCAD.Handle))
                throw new System.InvalidOperationException("Valid Handle missing");

            var figure =
                doc.FindFromHandle(new vdHandle(TextToCAD.Handle), typeof (vdFigure));

            // A handle that finds nothing, or that finds a figure other than text, leaves
            // _figureText null and ends in the exception below.
            _figureText = figure as vdText;

            if (_figureText != null)
            {
                _figureText.SetUnRegisterDocument(doc);

                this.CopyBaseDataToFigure(TextToCAD, _figureText, doc);
                this.CopySpecificDataToFigure(doc);

                _figureText.Update();
                return;
            }

            throw new System.InvalidOperationException("Invalid cast to vdText");
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            // Base data is copied first, then text data; both steps need _figureText and
            // TextFromCAD to have been set by CreateGraphicObject.
            CopyBaseDataToCadObject(_figureText, TextFromCAD);
            CopyTextSpecificDataToCadObject(doc, TextFromCAD, _figureText, ScaleFactor);
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            CopyTextSpecificDataToFigure(doc, _figureText, TextToCAD, ScaleFactor);
        }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            // The new figure gets the document's defaults before the CAD data is copied, so
            // anything the CAD object leaves unset, such as a zero height, keeps its default.
            this._figureText = new vdText();
            this._figureText.SetUnRegisterDocument(doc);
            this._figureText.setDocumentDefaults();
            this.CopyBaseDataToFigure(TextToCAD, _figureText, doc);
            this.CopySpecificDataToFigure(doc);
            return _figureText;
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            _figureText = figure as vdText;
            // DoNotUseAdapterScaleFactor is set at construction, before any scale data is copied.
            TextFromCAD = new CadText() {DoNotUseAdapterScaleFactor = doNotUseScaleFactor};
            CopyDataToCadObject(doc);

            return TextFromCAD;
        }
    }
}
