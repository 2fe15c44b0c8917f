/*
 * Converts a CadMultiText into a VectorDraw vdMText and back again. The text-specific conversion
 * lives in two public static methods that take the scale factor as an argument. The instance
 * methods call these with ScaleFactor after the base data has been copied. CreateFigure builds a
 * new vdMText, ChangeFigure finds one by handle, and CreateGraphicObject reads a figure into a new
 * CadMultiText. Writing scales position and height up and turns degrees into radians, and reading
 * does the reverse.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawMultiText : VectorDrawAdapter
    {
        protected vdMText _figureMultiText;

        protected CadMultiText MultiTextFromCAD { get; set; }

        public CadMultiText MultiTextToCAD => GraphicPrimitive as CadMultiText;

        public static void CopyTextSpecificDataToCadObject(CadDocument doc, CadText cadGraphicObjectText, vdMText figureText, double scaleFactor)
        {
            // A style name that is not found among the document's text styles falls back to the
            // result of CreateDefaultTextStyles.
            cadGraphicObjectText.Style = doc.TextStyles.TryGetTextStyle(figureText.Style.Name) ?? CadTextStyle.CreateDefaultTextStyles();

            cadGraphicObjectText._scaleData._position = figureText.InsertionPoint.AsTeighaPoint();
            cadGraphicObjectText._scaleData._height = figureText.Height;
            // Position and height are divided back by the scale factor before AssignScaleData
            // stores them on the text.
            cadGraphicObjectText.DivideScaleData(scaleFactor);            
            cadGraphicObjectText.Text = figureText.TextString;

            // Converts radians to degrees, so π/2 gives 90.
            cadGraphicObjectText.Rotation = figureText.Rotation * 180 / System.Math.PI;
            cadGraphicObjectText.AssignScaleData();
        }

        public static void CopyTextSpecificDataToFigure(vdDocument doc, vdMText figureText, CadText cadGraphicObjectText, double scaleFactor)
        {

            // An empty StyleID keeps the figure's current style. A StyleID missing from the
            // document is added as a new style, with the style's FontName as its font file.
            if (!string.IsNullOrEmpty(cadGraphicObjectText.Style.StyleID))
            {
                var style = doc.TextStyles.FindName(cadGraphicObjectText.Style.StyleID);
                if (style == null)
                {
                    style = doc.TextStyles.Add(cadGraphicObjectText.Style.StyleID);
                    style.FontFile = cadGraphicObjectText.Style.FontName;
                }

                figureText.Style = style;
            }

            cadGraphicObjectText.InitScaleData();
            cadGraphicObjectText.MultiplyScaleData(scaleFactor);

            figureText.InsertionPoint = cadGraphicObjectText._scaleData._position.AsVdrawPoint();
            figureText.TextString = cadGraphicObjectText.Text;
            // A scaled height of zero keeps the figure's existing height instead of writing zero.
            if (cadGraphicObjectText._scaleData._height != 0)
            {
                figureText.Height = cadGraphicObjectText._scaleData._height;
            }
            // Converts degrees to radians, so 90 gives π/2.
            figureText.Rotation = cadGraphicObjectText.Rotation * System.Math.PI / 180;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // Throws if the handle is empty or points to something that is not a vdMText.
            // Otherwise the found figure is rewritten in place and updated.
            if (string.IsNullOrEmpty(MultiTextToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new vdHandle(MultiTextToCAD.Handle), typeof(vdFigure));

            _figureMultiText = figure as vdMText;
            if (_figureMultiText != null)
            {
                _figureMultiText.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(MultiTextToCAD, _figureMultiText, doc);
                CopySpecificDataToFigure(doc);

                _figureMultiText.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdMText");
            }
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureMultiText, MultiTextFromCAD);
            CopyTextSpecificDataToCadObject(doc, MultiTextFromCAD, _figureMultiText, ScaleFactor);
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // Vertical justification is always set to middle before the shared copy runs.
            _figureMultiText.VerJustify = VectorDraw.Professional.Constants.VdConstVerJust.VdVertMiddle;
            CopyTextSpecificDataToFigure(doc, _figureMultiText, MultiTextToCAD, ScaleFactor);
        }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureMultiText = new vdMText();
            _figureMultiText.SetUnRegisterDocument(doc);
            _figureMultiText.setDocumentDefaults();

            CopyBaseDataToFigure(MultiTextToCAD, _figureMultiText, doc);

            CopySpecificDataToFigure(doc);

            return _figureMultiText;
        }

        public override CadGraphicObject CreateGraphicObject(
            CadDocument doc,
            vdFigure figure,
            bool doNotUseScaleFactor)
        {
            _figureMultiText = figure as vdMText;
            MultiTextFromCAD = new CadMultiText();

            MultiTextFromCAD.DoNotUseAdapterScaleFactor = doNotUseScaleFactor;

            CopyDataToCadObject(doc);

            return MultiTextFromCAD;
        }
    }
}
