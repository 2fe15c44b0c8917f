/*
 * Turns a multi-line string into a block of stacked single-line texts and wraps that block in a
 * block reference at the origin. CreateCadTexts splits on Environment.NewLine, drops empty rows
 * and reverses the order, so the last row sits lowest and the first row ends up on top.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using CadGraphicsCadFormat = Talrovel.Core.CadApi.GraphicPrimitives.CadFormat;

namespace Talrovel.Core.CadApi.Services
{
    public class MultilineCadTextBuildingService
    {
        private const string TextLayerId = "DEND_TEXT";

        public CadBlockReference CreateMultiLineTextBlockReference(
            string multiLineText, double textHeight, 
            CadTextStyle style, CadGraphicsCadFormat cadFormat, 
            string layer = TextLayerId)
        {
            var cadBlock = new CadBlock();
            foreach (CadText item in CreateCadTexts(multiLineText, textHeight, style, layer, cadFormat))
                cadBlock.Add((CadGraphicObject)item);
            
            var cadBlockReference = new CadBlockReference(cadBlock, Point3d.Origin, 1.0) {LayerID = layer};

            return cadBlockReference;
        }

        private IEnumerable<CadText> CreateCadTexts(string multiLineText, double textHeight, CadTextStyle style, string layer, CadGraphicsCadFormat format)
        {
            // Null text throws here. Empty text yields no rows and an empty block.
            var strArray = multiLineText.Split(new[]{ System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries).Reverse();
            double rowPosition = 0;
            foreach (var variableText in strArray)
            {
                var rowDistance = textHeight * 0.5;
                var cadText = new CadText
                {
                    Text = variableText,
                    Height = textHeight,
                    Style = style,
                    LayerID = layer
                };
                cadText.Format = format;
                // Each row is lifted by textHeight plus half a textHeight over the row below it;
                // height 2 puts rows at Y offsets 0, 3 and 6 above the default position.
                cadText.Position = new Point3d(cadText.Position.X, cadText.Position.Y + rowPosition, cadText.Position.Z);
                rowPosition = rowPosition + textHeight + rowDistance;

                yield return cadText;
            }

        }
    }
}
