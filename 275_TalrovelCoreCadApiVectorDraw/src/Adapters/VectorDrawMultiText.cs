/*
 * Converts CadMultiText primitives to VectorDraw vdMText figures and back. Two public static
 * helpers do the text-specific copying and take the scale factor as a parameter, so they work for
 * any CadText and vdMText pair; the instance methods pass this adapter's ScaleFactor. Position and
 * height go through the scale data, while text and rotation are copied directly, with rotation in
 * degrees on the CAD side and radians on the figure side. CreateFigure, ChangeFigure and
 * CreateGraphicObject set _figureMultiText before the copy methods use it.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Utilities;
using VectorDraw.Geometry;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawMultiText : VectorDrawAdapter
    {
        protected vdMText _figureMultiText;

        protected CadMultiText MultiTextFromCAD { get; set; }
        public CadMultiText MultiTextToCAD
        {
            get
            {
                // Null when GraphicPrimitive is not a CadMultiText.
                return base.GraphicPrimitive as CadMultiText;
            }
        }

        /// <summary>
        /// The style is looked up by the figure's style name and falls back to
        /// CreateDefaultTextStyles when none is found; position and height are divided by
        /// scaleFactor, text and rotation are not, and AssignScaleData runs last.
        /// </summary>
        public static void CopyTextSpecificDataToCadObject(IDrawing doc, CadText cadGraphicObjectText, vdMText figureText, double scaleFactor)
        {
            cadGraphicObjectText.Style = doc.TextStyles.TryGetTextStyle(figureText.Style.Name) ?? CadTextStyle.CreateDefaultTextStyles();
            cadGraphicObjectText._scaleData._position = figureText.InsertionPoint.AsTeighaPoint();
            cadGraphicObjectText._scaleData._height = figureText.Height;
            cadGraphicObjectText.DivideScaleData(scaleFactor);

            cadGraphicObjectText.Text = figureText.TextString;
            // Radians to degrees, e.g. a figure rotation of π/2 gives 90.
            cadGraphicObjectText.Rotation = figureText.Rotation * 180.0 / Math.PI;
            cadGraphicObjectText.AssignScaleData();
        }

        /// <summary>
        /// An empty StyleID leaves the figure's style as is; a StyleID with no matching style adds
        /// one under that name, with its font file taken from FontName.
        /// </summary>
        public static void CopyTextSpecificDataToFigure(vdDocument doc, vdMText figureText, CadText cadGraphicObjectText, double scaleFactor)
        {
            if (!string.IsNullOrEmpty(cadGraphicObjectText.Style.StyleID))
            {
                vdTextstyle ts = doc.TextStyles.FindName(cadGraphicObjectText.Style.StyleID);
                if (ts == null)
                {
                    ts = doc.TextStyles.Add(cadGraphicObjectText.Style.StyleID);
                    ts.FontFile = cadGraphicObjectText.Style.FontName;
                }
                figureText.Style = ts;
            }
           
            // Scaling runs before position and height are read so the figure gets scaled values.
            cadGraphicObjectText.InitScaleData();
            cadGraphicObjectText.MultiplyScaleData(scaleFactor);

            figureText.InsertionPoint = cadGraphicObjectText._scaleData._position.AsVdrawPoint();
            figureText.TextString = cadGraphicObjectText.Text;
            // A zero height keeps the figure's current height, such as the document default
            // applied in CreateFigure.
            if (cadGraphicObjectText._scaleData._height != 0)
            {
                figureText.Height = cadGraphicObjectText._scaleData._height;
            }
            // Degrees to radians, e.g. 90 gives π/2.
            figureText.Rotation = cadGraphicObjectText.Rotation * Math.PI / 180;
        }

        /// <summary>
        /// Throws when the handle is empty or the object found is not a vdMText; Update runs after
        /// both copies.
        /// </summary>
        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(MultiTextToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            vdObject o = doc.FindFromHandle(new vdHandle(MultiTextToCAD.Handle), typeof(vdFigure));
            this._figureMultiText = o as vdMText;

            if (_figureMultiText != null)
            {
                this._figureMultiText.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.MultiTextToCAD, this._figureMultiText, doc);
                this.CopySpecificDataToFigure(doc);
                this._figureMultiText.Update();
            }
            else
                throw new InvalidOperationException("Invalid cast to vdMText");
        }

        /// <summary>
        /// Requires _figureMultiText and MultiTextFromCAD to be set, as CreateGraphicObject does.
        /// </summary>
        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(_figureMultiText, MultiTextFromCAD);
            CopyTextSpecificDataToCadObject(doc, MultiTextFromCAD, _figureMultiText, ScaleFactor);
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // Vertical justification is always set to top, on new and changed figures alike.
            _figureMultiText.VerJustify = VdConstVerJust.VdTextVerTop;
            CopyTextSpecificDataToFigure(doc, _figureMultiText, MultiTextToCAD, ScaleFactor);

        }

        /// <summary>
        /// Document defaults come before the base and text data so those values override them.
        /// </summary>
        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureMultiText = new vdMText();

            _figureMultiText.SetUnRegisterDocument(doc);
            _figureMultiText.setDocumentDefaults();
            this.CopyBaseDataToFigure(MultiTextToCAD, _figureMultiText, doc);
            this.CopySpecificDataToFigure(doc);

            return _figureMultiText;
        }

        /// <summary>
        /// The flag is set on the new text before the copy runs.
        /// </summary>
        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            this._figureMultiText = figure as vdMText;
            MultiTextFromCAD = new CadMultiText() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);

            return MultiTextFromCAD;
        }
    }
}
