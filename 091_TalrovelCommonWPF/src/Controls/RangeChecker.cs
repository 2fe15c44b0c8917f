/*
 * Draws a horizontal range gauge: a rectangle spanning MinRange to MaxRange, a vertical line at
 * each end of it, and an arrow at CurrentValue, all mapped from the MinValue to MaxValue scale
 * onto the control's width. OnApplyTemplate looks up the four template parts, and Refresh
 * positions them. Every property change and every render size change calls Refresh, which does
 * nothing until all four parts have been found. Horizontal placement of the rectangle and the
 * arrow uses Canvas.SetLeft, which only has an effect when the template hosts them in a Canvas.
 */
namespace Talrovel.Common.WPF.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shapes;

    /// <summary>
    /// These names must match the template; a missing or wrongly typed part leaves its field null
    /// and Refresh then never draws.
    /// </summary>
    [TemplatePart(Name = "PART_Rectangle", Type = typeof(Rectangle))]
    [TemplatePart(Name = "PART_LowRange", Type = typeof(Line))]
    [TemplatePart(Name = "PART_HighRange", Type = typeof(Line))]
    [TemplatePart(Name = "PART_Arrow", Type = typeof(Path))]
    public class RangeChecker : Control
    {
        /// <summary>
        /// All five properties share PropertyChangedCallback, so changing any of them redraws;
        /// CurrentValue, MaxRange and MaxValue default to 100, MinRange and MinValue to 0.
        /// </summary>
        public static readonly DependencyProperty CurrentValueProperty = DependencyProperty.Register(
            nameof(CurrentValue),
            typeof(double),
            typeof(RangeChecker),
            new FrameworkPropertyMetadata(100d, PropertyChangedCallback));

        public static readonly DependencyProperty MaxRangeProperty = DependencyProperty.Register(
            nameof(MaxRange),
            typeof(double),
            typeof(RangeChecker),
            new FrameworkPropertyMetadata(100d, PropertyChangedCallback));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
            nameof(MaxValue),
            typeof(double),
            typeof(RangeChecker),
            new FrameworkPropertyMetadata(100d, PropertyChangedCallback));
        public static readonly DependencyProperty MinRangeProperty = DependencyProperty.Register(
            nameof(MinRange),
            typeof(double),
            typeof(RangeChecker),
            new FrameworkPropertyMetadata(0d, PropertyChangedCallback));
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
            nameof(MinValue),
            typeof(double),
            typeof(RangeChecker),
            new FrameworkPropertyMetadata(0d, PropertyChangedCallback));

        /// <summary>
        /// These stay null until OnApplyTemplate runs.
        /// </summary>
        private Path? _partArrow;
        private Line? _partHighRange;
        private Line? _partLowRange;
        private Rectangle? _partRectangle;

        static RangeChecker()
        {
            // Makes the control look up its default style, and with it its template, under its own
            // type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RangeChecker), new FrameworkPropertyMetadata(typeof(RangeChecker)));
        }

        public double CurrentValue
        {
            get => (double)GetValue(CurrentValueProperty);
            set => SetValue(CurrentValueProperty, value);
        }

        public double MaxRange
        {
            get => (double)GetValue(MaxRangeProperty);
            set => SetValue(MaxRangeProperty, value);
        }

        public double MaxValue
        {
            get => (double)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public double MinRange
        {
            get => (double)GetValue(MinRangeProperty);
            set => SetValue(MinRangeProperty, value);
        }

        public double MinValue
        {
            get => (double)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The "as" casts yield null for a part of the wrong type, not an exception.
            _partRectangle = GetTemplateChild("PART_Rectangle") as Rectangle;
            _partLowRange = GetTemplateChild("PART_LowRange") as Line;
            _partHighRange = GetTemplateChild("PART_HighRange") as Line;
            _partArrow = GetTemplateChild("PART_Arrow") as Path;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Positions are scaled from ActualWidth and ActualHeight, so each resize has to
            // recompute them.
            Refresh();
        }

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RangeChecker rangeChecker)
            {
                rangeChecker.Refresh();
            }
        }

        private void Refresh()
        {
            // Property callbacks can fire before the template is applied, so this guard also
            // covers that early phase.
            if (_partRectangle == null || _partLowRange == null || _partHighRange == null || _partArrow == null)
            {
                return;
            }

            double valueDistance = MaxValue - MinValue;
            // This gives pixels per value unit: MinValue 0, MaxValue 200 and ActualWidth 400 give
            // 2. When MinValue equals MaxValue the factor is 0 instead of a division by zero, and
            // every element lands at x = 0.
            double unitPerWidthScala = valueDistance == 0 ? 0 : ActualWidth / valueDistance;
            // Values are not clamped: a MinRange below MinValue gives a negative left, and a
            // MaxRange above MaxValue goes past ActualWidth.
            double minRangeLeft = (MinRange - MinValue) * unitPerWidthScala;
            double maxRangeLeft = (MaxRange - MinValue) * unitPerWidthScala;

            // Range
            Canvas.SetLeft(_partRectangle, minRangeLeft);
            // The rectangle fills the middle 60% of the height, while the end lines run from 10%
            // to 90%, so they stand out above and below it.
            Canvas.SetTop(_partRectangle, ActualHeight * 0.2);
            _partRectangle.Height = ActualHeight * 0.6;
            // Abs keeps the width non-negative when MaxRange is below MinRange; the left edge
            // stays at minRangeLeft.
            _partRectangle.Width = Math.Abs(maxRangeLeft - minRangeLeft);

            // LowRange
            _partLowRange.X1 = minRangeLeft;
            _partLowRange.X2 = minRangeLeft;
            _partLowRange.Y1 = ActualHeight * 0.1;
            _partLowRange.Y2 = ActualHeight * 0.9;

            // HighRange
            _partHighRange.X1 = maxRangeLeft;
            _partHighRange.X2 = maxRangeLeft;
            _partHighRange.Y1 = ActualHeight * 0.1;
            _partHighRange.Y2 = ActualHeight * 0.9;

            // CurrentValue
            Canvas.SetLeft(_partArrow, (CurrentValue - MinValue) * unitPerWidthScala);
        }

    }
}
