/*
 * Defines a WPF control that pairs a caption label with a Telerik time picker and an optional unit
 * label, and takes its look from a templated style resolved by type. The static constructor
 * registers every dependency property before any instance exists, and the CLR properties only wrap
 * GetValue and SetValue. The selected time binds two-way by default, so a bound source receives
 * edits without Mode being set. ErrorIndicatorMargin reads the rendered widths of named template
 * parts to place an error indicator beside the picker.
 */
namespace Talrovel.Common.WpfTelerik.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Telerik.Windows.Controls;

    public class ValueRadTimePicker : Control
    {
        public static readonly DependencyProperty TitelProperty;

        public static readonly DependencyProperty UnitProperty;

        public static readonly DependencyProperty ValueMinWidthProperty;

        public static readonly DependencyProperty ValueMaxWidthProperty;

        public static readonly DependencyProperty ValueToolTipProperty;

        /// <summary>
        /// Nullable, so "no time selected" stays distinct from midnight; its default of null is set
        /// in the static constructor.
        /// </summary>
        public static readonly DependencyProperty ValueSelectedTimeProperty;

        public static readonly DependencyProperty ValueDisplayFormatProperty;

        public static readonly DependencyProperty ValueSelectionOnFocusProperty;

        public string Titel
        {
            get => (string)this.GetValue(TitelProperty);
            set => this.SetValue(TitelProperty, value);
        }

        public string Unit
        {
            get => (string)this.GetValue(UnitProperty);
            set => this.SetValue(UnitProperty, value);
        }

        public double ValueMinWidth
        {
            get => (double)this.GetValue(ValueMinWidthProperty);
            set => this.SetValue(ValueMinWidthProperty, value);
        }

        public double ValueMaxWidth
        {
            get => (double)this.GetValue(ValueMaxWidthProperty);
            set => this.SetValue(ValueMaxWidthProperty, value);
        }

        public System.Windows.Controls.ToolTip ValueToolTip
        {
            get => (System.Windows.Controls.ToolTip)this.GetValue(ValueToolTipProperty);
            set => this.SetValue(ValueToolTipProperty, value);
        }

        public TimeSpan? ValueSelectedTime
        {
            get => (TimeSpan?)this.GetValue(ValueSelectedTimeProperty);
            set => this.SetValue(ValueSelectedTimeProperty, value);
        }

        public DateTimePickerFormat ValueDisplayFormat
        {
            get => (DateTimePickerFormat)this.GetValue(ValueDisplayFormatProperty);
            set => this.SetValue(ValueDisplayFormatProperty, value);
        }

        public SelectionOnFocus ValueSelectionOnFocus
        {
            get => (SelectionOnFocus)this.GetValue(ValueSelectionOnFocusProperty);
            set => this.SetValue(ValueSelectionOnFocusProperty, value);
        }

        /// <summary>
        /// Derived on each read from Unit: a null or empty unit collapses the unit label so it
        /// takes no layout space, and any other text shows it.
        /// </summary>
        public Visibility UnitVisibility => string.IsNullOrEmpty(this.Unit) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Requires the applied template to contain a Label named TitelLabel and a RadTimePicker
        /// named PART_TimePicker, otherwise FindName returns null and reading ActualWidth throws;
        /// before layout has run every ActualWidth is 0.
        /// </summary>
        public Thickness ErrorIndicatorMargin
        {
            get
            {
                // The right margin is the width left after the caption and the picker, each
                // rounded up, less 8; for example 300 - ceil(100.4) - 120 - 8 = 300 - 101 - 120 -
                // 8 = 71, and it turns negative when the parts are wider than the control.
                double right = this.ActualWidth
                               - Math.Ceiling(((System.Windows.Controls.Label)this.Template.FindName("TitelLabel", this)).ActualWidth)
                               - Math.Ceiling(((RadTimePicker)this.Template.FindName("PART_TimePicker", this)).ActualWidth)
                               - 8;

                return new Thickness(2, 2, right, 2);
            }
        }

        static ValueRadTimePicker()
        {
            TitelProperty = DependencyProperty.Register(
                "Titel",
                typeof(string),
                typeof(ValueRadTimePicker));

            UnitProperty = DependencyProperty.Register(
                "Unit",
                typeof(string),
                typeof(ValueRadTimePicker));

            // Minimum and maximum both default to 50 when not set.
            ValueMinWidthProperty = DependencyProperty.Register(
                "ValueMinWidth",
                typeof(double),
                typeof(ValueRadTimePicker),
                new PropertyMetadata(50.0));

            ValueMaxWidthProperty = DependencyProperty.Register(
                "ValueMaxWidth",
                typeof(double),
                typeof(ValueRadTimePicker),
                new PropertyMetadata(50.0));

            ValueToolTipProperty = DependencyProperty.Register(
                "ValueToolTip",
                typeof(System.Windows.Controls.ToolTip),
                typeof(ValueRadTimePicker));

            ValueSelectedTimeProperty = DependencyProperty.Register(
                "ValueSelectedTime",
                typeof(TimeSpan?),
                typeof(ValueRadTimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            // Registered without metadata, so this and the selection mode below start at the
            // default value of their enum type.
            ValueDisplayFormatProperty = DependencyProperty.Register(
                "ValueDisplayFormat",
                typeof(DateTimePickerFormat),
                typeof(ValueRadTimePicker));

            ValueSelectionOnFocusProperty = DependencyProperty.Register(
                "ValueSelectionOnFocus",
                typeof(SelectionOnFocus),
                typeof(ValueRadTimePicker));

            // Makes WPF look up the theme style keyed by this type, which supplies the template
            // that ErrorIndicatorMargin searches.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ValueRadTimePicker),
                new FrameworkPropertyMetadata(typeof(ValueRadTimePicker)));
        }
    }
}
