/*
 * Draws the pie chart of the drinking-water hygiene report (222's HygieneTable renders it to a
 * bitmap): one slice per part, sized by its volume and filled with its colour, the table's symbol in
 * the middle and, when asked, a legend of the part names below.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    /// <summary>
    /// Everything is drawn in OnRender. None of the three properties invalidates the control, so a
    /// caller must call InvalidateVisual after changing them, as HygieneChartsContainerControl
    /// does.
    /// </summary>
    public class PieChartsLegendControl : UserControl
    {
        /// <summary>
        /// Each legend row takes this much height away from the space left for the pie.
        /// </summary>
        private const double LegendenZeilenHöhe = 16;

        public IEnumerable<Part> PieChartParts { get; set; }

        public bool ShowLegend { get; set; } = true;

        public ImageSource ImageSource { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            // Parts with a zero or negative value are dropped, so they get neither a slice nor a
            // legend row. With no parts left, only the image is drawn.
            var parts = (PieChartParts ?? Enumerable.Empty<Part>()).Where(p => p.Value > 0).ToArray();
            var legendenHöhe = ShowLegend ? parts.Length * LegendenZeilenHöhe : 0;
            // The pie fills the narrower of the width and the height left above the legend. For
            // example, 200 wide, 240 high and 3 parts give a legend of 48 and a radius of min(200,
            // 192) / 2 = 96. A legend taller than the control is clamped to radius 0.
            var radius = Math.Max(0, Math.Min(ActualWidth, ActualHeight - legendenHöhe) / 2);
            var mitte = new Point(ActualWidth / 2, radius);
            var summe = parts.Sum(p => p.Value);
            // In WPF's downward y-axis, -90 degrees is the top of the circle, and the slices run
            // clockwise from there.
            var winkel = -90.0;
            foreach (var part in parts)
            {
                // Each slice's angle is its share of 360 degrees: values 1 and 3 give 90 and 270
                // degrees.
                var anteil = part.Value / summe * 360;
                drawingContext.DrawGeometry(new SolidColorBrush(part.SliceColor), new Pen(Brushes.White, 1), Segment(mitte, radius, winkel, anteil));
                winkel += anteil;
            }

            if (ImageSource != null)
            {
                drawingContext.DrawImage(ImageSource, new Rect(mitte.X - radius / 3, mitte.Y - radius / 3, radius / 1.5, radius / 1.5));
            }

            // The centre sits at y = radius, so the legend begins right below the pie's bottom
            // edge.
            var y = 2 * radius;
            foreach (var part in ShowLegend ? parts : Array.Empty<Part>())
            {
                drawingContext.DrawRectangle(new SolidColorBrush(part.SliceColor), null, new Rect(0, y + 3, 10, 10));
                drawingContext.DrawText(new FormattedText(part.Name, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), 11, Brushes.Black),
                                        new Point(14, y));
                y += LegendenZeilenHöhe;
            }
        }

        private static Geometry Segment(Point mitte, double radius, double startWinkel, double winkel)
        {
            // A single remaining part spans the full 360 degrees. An arc whose start and end
            // points coincide would draw nothing, so a full ellipse is returned instead.
            if (winkel >= 360)
            {
                return new EllipseGeometry(mitte, radius, radius);
            }

            Point Punkt(double grad) => new Point(mitte.X + radius * Math.Cos(grad * Math.PI / 180), mitte.Y + radius * Math.Sin(grad * Math.PI / 180));
            var figur = new PathFigure { StartPoint = mitte, IsClosed = true };
            figur.Segments.Add(new LineSegment(Punkt(startWinkel), true));
            // isLargeArc is set above 180 degrees; otherwise WPF would draw the shorter arc
            // between the same two points.
            figur.Segments.Add(new ArcSegment(Punkt(startWinkel + winkel), new Size(radius, radius), 0, winkel > 180, SweepDirection.Clockwise, true));
            return new PathGeometry(new[] { figur });
        }
    }
}
