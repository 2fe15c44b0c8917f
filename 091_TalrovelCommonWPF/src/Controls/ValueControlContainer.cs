/*
 * Wraps one hosted element together with a title, a unit text and two width settings for the
 * control's template to lay out. ContentProperty makes the element written inside the tag in XAML
 * become HostedControl. The class itself only stores these values and derives UnitVisibility; all
 * arrangement comes from the default style selected in the static constructor.
 */
namespace Talrovel.Common.WPF.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    [ContentProperty("HostedControl")]
    public class ValueControlContainer : Control
    {
        public static readonly DependencyProperty HostedControlProperty =
            DependencyProperty.Register("HostedControl", typeof(UIElement), typeof(ValueControlContainer));
        public static readonly DependencyProperty TitelProperty =
            DependencyProperty.Register("Titel", typeof(string), typeof(ValueControlContainer));
        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register("Unit", typeof(string), typeof(ValueControlContainer));
        /// <summary>
        /// ValueMinWidth defaults to 50. LabelWidth has no metadata, so it starts at 0, and
        /// HostedControl starts at null.
        /// </summary>
        public static readonly DependencyProperty ValueMinWidthProperty =
            DependencyProperty.Register("ValueMinWidth", typeof(double), typeof(ValueControlContainer), new PropertyMetadata(50d));
        public static readonly DependencyProperty LabelWidthProperty =
           DependencyProperty.Register("LabelWidth", typeof(double), typeof(ValueControlContainer));

        static ValueControlContainer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ValueControlContainer), new FrameworkPropertyMetadata(typeof(ValueControlContainer)));
        }

        public UIElement HostedControl
        {
            get => (UIElement)GetValue(HostedControlProperty);
            set => SetValue(HostedControlProperty, value);
        }


        public string Titel
        {
            get => (string)GetValue(TitelProperty);
            set => SetValue(TitelProperty, value);
        }

        public string Unit
        {
            get => (string)GetValue(UnitProperty);
            set => SetValue(UnitProperty, value);
        }

        public double ValueMinWidth
        {
            get => (double)GetValue(ValueMinWidthProperty);
            set => SetValue(ValueMinWidthProperty, value);
        }

        public double LabelWidth
        {
            get => (double)GetValue(LabelWidthProperty);
            set => SetValue(LabelWidthProperty, value);
        }

        /// <summary>
        /// This is computed from Unit on each read: null or an empty string gives Collapsed, and a
        /// text such as "mm" gives Visible. It is not a dependency property, and the class raises
        /// no change notification for it when Unit changes.
        /// </summary>
        public Visibility UnitVisibility => string.IsNullOrEmpty(Unit) ? Visibility.Collapsed : Visibility.Visible;

    }
}
