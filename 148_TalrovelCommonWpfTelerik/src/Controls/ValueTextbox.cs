/*
 * Defines a WPF control that shows a caption text block, a Telerik watermark text box and an
 * optional unit label, and takes its layout from a theme style resolved by type. Dependency
 * properties registered in the static constructor carry the text, caption, unit, widths,
 * alignment, tooltip and watermark into that template. Text binds two-way by default, whereas
 * Value and the other properties use the ordinary binding mode. ErrorIndicatorMargin measures
 * named template elements after layout to work out where an error indicator sits next to the
 * field.
 */
namespace Talrovel.Common.WpfTelerik.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Telerik.Windows.Controls;

    using TextBox = Telerik.Windows.Controls.RadWatermarkTextBox;

    /// <summary>
    /// A textbox control with the following properties for its valueTitle (titel), valueUnit (unit) en valueValue (value) and a watermark.
    /// </summary>
    [TemplatePart(Name = "PART_TextBox", Type = typeof(System.Windows.Controls.TextBox))]
    public class ValueTextbox : Control
    {
        // Public static dependency properties
        public static readonly DependencyProperty TextProperty;

        public static readonly DependencyProperty TitelProperty;

        public static readonly DependencyProperty UnitProperty;

        public static readonly DependencyProperty ValueMinWidthProperty;

        public static readonly DependencyProperty ValueMaxWidthProperty;

        /// <summary>
        /// Untyped, so any object may be stored; it is separate from Text, and nothing in this
        /// class converts between the two.
        /// </summary>
        public static readonly DependencyProperty ValueProperty;

        public static readonly DependencyProperty ValueTextAlignmentProperty;

        public static readonly DependencyProperty ValueToolTipProperty;

        public static readonly DependencyProperty ValueWatermarkProperty;

        /// <summary>
        /// No metadata is given for this width or UnitWidth, so both start at 0 until set.
        /// </summary>
        public static readonly DependencyProperty LabelWidthProperty;

        public static readonly DependencyProperty UnitWidthProperty;

        /// <summary>
        /// binable, valueText Property
        /// </summary>
        public string Text
        {
            get => (string)this.GetValue(TextProperty);
            set => this.SetValue(TextProperty, value);
        }

        /// <summary>
        /// binable, valueTitel Property (label before the valueText Field)
        /// </summary>
        public string Titel
        {
            get => (string)this.GetValue(TitelProperty);
            set => this.SetValue(TitelProperty, value);
        }

        /// <summary>
        /// binable, valueUnit Property (label after the valueText Field)
        /// </summary>
        public string Unit
        {
            get => (string)this.GetValue(UnitProperty);
            set => this.SetValue(UnitProperty, value);
        }

        /// <summary>
        /// binable, valueValue Property
        /// </summary>
        public object Value
        {
            get => this.GetValue(ValueProperty);
            set => this.SetValue(ValueProperty, value);
        }

        public double ValueMinWidth
        {
            get => (double)this.GetValue(ValueMinWidthProperty);
            set => this.SetValue(ValueMinWidthProperty, value);
        }

        public double LabelWidth
        {
            get => (double)this.GetValue(LabelWidthProperty);
            set => this.SetValue(LabelWidthProperty, value);
        }

        public double UnitWidth
        {
            get => (double)this.GetValue(UnitWidthProperty);
            set => this.SetValue(UnitWidthProperty, value);
        }

        public double ValueMaxWidth
        {
            get => (double)this.GetValue(ValueMaxWidthProperty);
            set => this.SetValue(ValueMaxWidthProperty, value);
        }

        /// <summary>
        /// Textalignment like textbox
        /// </summary>
        public HorizontalAlignment ValueTextAlignment
        {
            get
            {
                var alignment = (TextAlignment)this.GetValue(ValueTextAlignmentProperty);
                return alignment == TextAlignment.Right ? HorizontalAlignment.Right
                       : alignment == TextAlignment.Center ? HorizontalAlignment.Center
                       : alignment == TextAlignment.Justify ? HorizontalAlignment.Stretch
                       : HorizontalAlignment.Left;
            }

            set => this.SetValue(
                ValueTextAlignmentProperty,
                value == HorizontalAlignment.Right ? TextAlignment.Right
                : value == HorizontalAlignment.Center ? TextAlignment.Center
                : value == HorizontalAlignment.Stretch ? TextAlignment.Justify
                : TextAlignment.Left);
        }

        /// <summary>
        /// Tooltip over the textbox
        /// </summary>
        public System.Windows.Controls.ToolTip ValueToolTip
        {
            get => (System.Windows.Controls.ToolTip)this.GetValue(ValueToolTipProperty);
            set => this.SetValue(ValueToolTipProperty, value);
        }

        /// <summary>
        /// Watermark of the textbox
        /// </summary>
        public string ValueWatermark
        {
            get => (string)this.GetValue(ValueWatermarkProperty);
            set => this.SetValue(ValueWatermarkProperty, value);
        }

        /// <summary>
        /// Read fresh from Unit each time: a null or empty unit collapses the unit label, and any
        /// other text shows it.
        /// </summary>
        public Visibility UnitVisibility => string.IsNullOrEmpty(this.Unit) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Needs the applied template to hold a TextBlock named TitelTextBlock and a watermark box
        /// named PART_TextBox; if either is missing, FindName yields null and reading ActualWidth
        /// throws. The result is only meaningful after layout, since ActualWidth is 0 before.
        /// </summary>
        public Thickness ErrorIndicatorMargin
        {
            get
            {
                // Example: with ActualWidth 400, a caption 80.2 wide rounded up to 81 and a text
                // box 250 wide, the right margin is 400 - 81 - 250 - 8 = 61; the left, top and
                // bottom stay 2.
                double right = this.ActualWidth
                               - Math.Ceiling(((TextBlock)this.Template.FindName("TitelTextBlock", this)).ActualWidth)
                               - Math.Ceiling(((TextBox)this.Template.FindName("PART_TextBox", this)).ActualWidth)
                               - 8;

                return new Thickness(2, 2, right, 2);
            }
        }

        /// <summary>
        /// Initializes the static properties of the class ValueTextbox
        /// </summary>
        static ValueTextbox()
        {
            // Register dependency Properties.
            TextProperty = DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(ValueTextbox),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            // Caption and unit have no default, so they start null, and a null unit keeps the unit
            // label collapsed through UnitVisibility.
            TitelProperty = DependencyProperty.Register(
                "Titel",
                typeof(string),
                typeof(ValueTextbox));

            UnitProperty = DependencyProperty.Register(
                "Unit",
                typeof(string),
                typeof(ValueTextbox));

            ValueMinWidthProperty = DependencyProperty.Register(
                "ValueMinWidth",
                typeof(double),
                typeof(ValueTextbox),
                new PropertyMetadata(50.0));

            // Unlike the time picker, the maximum defaults to positive infinity, so only the
            // minimum of 50 limits the width unless a maximum is set.
            ValueMaxWidthProperty = DependencyProperty.Register(
                "ValueMaxWidth",
                typeof(double),
                typeof(ValueTextbox),
                new PropertyMetadata(double.PositiveInfinity));

            // Registered without metadata, so Value starts null and binds one-way unless a binding
            // asks for TwoWay.
            ValueProperty = DependencyProperty.Register(
                "Value",
                typeof(object),
                typeof(ValueTextbox));

            ValueTextAlignmentProperty = DependencyProperty.Register(
                "ValueTextAlignment",
                typeof(TextAlignment),
                typeof(ValueTextbox),
                new PropertyMetadata(TextAlignment.Left));

            ValueToolTipProperty = DependencyProperty.Register(
                "ValueToolTip",
                typeof(System.Windows.Controls.ToolTip),
                typeof(ValueTextbox));

            // No default is registered, so the watermark text starts null.
            ValueWatermarkProperty = DependencyProperty.Register(
                "ValueWatermark",
                typeof(string),
                typeof(ValueTextbox));

            LabelWidthProperty = DependencyProperty.Register(
                "LabelWidth",
                typeof(double),
                typeof(ValueTextbox));

            UnitWidthProperty = DependencyProperty.Register(
                "UnitWidth",
                typeof(double),
                typeof(ValueTextbox));

            // Points WPF at the theme style keyed by ValueTextbox; without a matching style the
            // control has no template, and reading ErrorIndicatorMargin fails on the null
            // Template.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ValueTextbox),
                new FrameworkPropertyMetadata(typeof(ValueTextbox)));
        }
    }
}
