/*
 * Builds one block reference from a multi-line string. Each line becomes a CadText stacked
 * downward at 1.5 times the text height. The union box of all text boxes is found, and every text
 * position is transformed against that box's center-left point. The texts are wrapped in a block
 * table record named "__NULL", and the returned reference is not added to any document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel.Entities;
using Talrovel.Studio.CadApi;
using Teigha.Geometry;

namespace Talrovel.Studio.EntityModel.Services
{
    public class MultilineCadTextBuildingService
    {

        /// <summary>
        /// Creates an <b>unadded</b> blockreference with with a multiline String as a texteditor string.
        /// </summary>
        public CadBlockReference CreateMultiLineTextBlockReference(string multiLineText, double textHeight, CadTextStyle style, string layer = "DEND_TEXT")
        {
            // ToList runs the lazy iterator once, so the same CadText objects are both measured
            // for the box and moved afterwards.
            var singleCadTexts = CreateCadTexts(multiLineText, textHeight, style, layer).ToList();

            var box = CadDrawingTools.GetUnionBox(singleCadTexts.Select(text => text.TextBox));

            var arrayCenterPoint = box.DirectedPointOnBox(Box3d.BoxPosition.CenterLeft);

            //Texte um arraycenterpoint verschieben
            foreach (var text in singleCadTexts)
            {
                // Each position is passed with the box's center-left point to TransformPosition,
                // so the texts end up placed relative to that point.
                text.Position = CadDrawingTools.TransformPosition(text.Position, arrayCenterPoint);
            }

            //bock reference erstellen
            return new CadBlockReference(new CadBlockTableRecord("__NULL", singleCadTexts));
        }


        private IEnumerable<CadText> CreateCadTexts(string multiLineText, double textHeight, CadTextStyle style, string layer)
        {
            double yPosition = 0d;

            // Both Windows and Unix line endings split lines, and StringSplitOptions.None keeps
            // empty lines. "A\n\nB" therefore yields three texts, and an empty string still yields
            // one empty text.
            foreach (var line in multiLineText.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                CadText lineText = new CadText
                {
                    Position = new Point3d(0d, yPosition, 0d),
                    Layer = layer,
                    Value = line,
                    TextHeight = textHeight,
                    TextStyle = style,
                };

                yield return lineText;

                // The step is applied after yielding, so the first line sits at y 0. With
                // textHeight 2, three lines sit at y 0, -3 and -6.
                yPosition -= textHeight * 1.5d;
            }
        }
    }
}
