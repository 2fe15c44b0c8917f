/*
 * Turns a multi-line string into a block reference. Each non-empty line becomes a CadText stacked
 * vertically inside a new block. That block is referenced at the origin with scale 1.0 on the
 * given layer, which defaults to DEND_TEXT.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Services
{
    public class MultilineCadTextBuildingService
    {
        private const string TextLayerId = "DEND_TEXT";

        public CadBlockReference CreateMultiLineTextBlockReference(string multiLineText, double textHeight, CadTextStyle style, string layer = TextLayerId)
        {
            var block = new CadBlock();

            // The texts and the reference share the same layer.
            var cadTexts = CreateCadTexts(multiLineText, textHeight, style, layer);
            foreach (var cadText in cadTexts)
            {
                block.Add(cadText);
            }

            var cadBlockReference = new CadBlockReference(block, Point3d.Origin, 1.0)
            {
                LayerID = layer
            };
            return cadBlockReference;
        }


        /// <summary>
        /// Deferred iterator: each CadText is built only as the foreach in
        /// CreateMultiLineTextBlockReference takes it.
        /// </summary>
        private IEnumerable<CadText> CreateCadTexts(string multiLineText, double textHeight, CadTextStyle style, string layer)
        {
            // The text is split on Environment.NewLine and reversed, so the last line sits at Y
            // offset 0 and earlier lines stack above it. Empty lines are dropped, so blank rows
            // leave no gap.
            var textLines = multiLineText.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Reverse();
            var rowPosition = 0.0;
            foreach (var line in textLines)
            {
                var lineMargin = textHeight * 0.5;
                var cadText = new CadText()
                {
                    Text = line,
                    Height = textHeight,
                    Style = style,
                    LayerID = layer
                };
                // Only Y is shifted; X and Z keep the CadText's initial position.
                cadText.Position = new Point3d(cadText.Position.X, cadText.Position.Y + rowPosition, cadText.Position.Z);

                // Each row moves up by 1.5 times the text height. With height 2.0, three lines end
                // up at Y 0, 3.0 and 6.0, and the first line of the input is the top one.
                rowPosition += (textHeight + lineMargin);

                yield return cadText;
            }
        }
    }
}
