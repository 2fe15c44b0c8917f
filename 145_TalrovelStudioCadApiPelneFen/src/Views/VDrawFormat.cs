using Talrovel.Core.CadApi.Ui.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    /// <summary>
    /// Captures the colour, line type and line weight of a figure so they can be applied to other
    /// figures.
    /// </summary>
    public class VDrawFormat
    {
        private readonly vdColor.ColorType _penColorFlag;

        private readonly short _penColorIndex;

        public VDrawFormat()
        {
        }

        public VDrawFormat(vdFigure figure)
        {
            this.PenColor = figure.PenColor;
            // The index and flag are copied as values. The vdColor reference alone would not keep
            // them if the source colour changed later.
            this._penColorIndex = figure.PenColor.ColorIndex;
            this._penColorFlag = figure.PenColor.ColorFlag;

            this.LineType = figure.LineType;
            this.LineWight = figure.LineWeight;
        }


        public vdColor PenColor { get; set; }

        public vdLineType LineType { get; set; }

        public VdConstLineWeight LineWight { get; set; }

        public void SetFigureToThisFormat(vdFigure figure)
        {
            // Note: if the property ColorIndex in combination with ColorFlag is still set, the ColorIndex has higher priority
            // Therefore the color flag must be set to accept all the color values in PenColor
            // PenColor is assigned first, so the stored index and flag are written into the colour
            // the figure keeps.
            figure.PenColor = this.PenColor;
            figure.PenColor.ColorIndex = this._penColorIndex;
            figure.PenColor.ColorFlag = this._penColorFlag;
            figure.LineType = this.LineType;
            figure.LineWeight = this.LineWight;

            // Update must run after all properties are set so the figure reflects the new format.
            figure.Update();
        }
    }
}
