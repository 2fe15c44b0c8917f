/*
 * Snapshot of a figure's pen colour, alpha blending, colour flag and line weight, taken at
 * construction and written back by RestoreColorAndLineWeight, which then calls Update.
 */
using System.Drawing;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadCtrl.Implementation
{
    class AccentuationRestoreItem
    {
        public AccentuationRestoreItem(vdFigure vdFigure)
        {
            // Save original color:
            Color = vdFigure.PenColor.AsSystemColor();
            AlphaBlending = vdFigure.PenColor.AlphaBlending;
            ColorFlag = vdFigure.PenColor.ColorFlag;

            // Save original line weight:
            LineWeight = vdFigure.LineWeight;
        }

        public Color Color { get; }
        public VdConstLineWeight LineWeight { get; }
        public byte AlphaBlending { get; }
        public vdColor.ColorType ColorFlag { get; }

        public void RestoreColorAndLineWeight(vdFigure figure)
        {
            // Restore original color:
            figure.PenColor = ColorFlag == vdColor.ColorType.colorByLayer ? new vdColor(vdColor.ColorType.colorByLayer) : new vdColor(Color, AlphaBlending);

            // Restore original line weight:
            figure.LineWeight = LineWeight;
            figure.Update();
        }
    }
}
