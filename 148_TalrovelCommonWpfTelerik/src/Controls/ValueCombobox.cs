/*
 * A lookless labelled combo box whose default style lays out, in one horizontal row, a title
 * TextBlock, either a content presenter for ValueText or the inner PART_ComboBox depending on
 * ValueIsEditable, and an optional unit text. Most dependency properties here are plain
 * pass-throughs that the template binds to the inner combo box or the text blocks.
 * ErrorIndicatorMargin measures the rendered title and combo box to work out how much right-hand
 * space an indicator must leave. The static constructor registers every property and then points
 * the default style key at this type, so the implicit style supplies the template.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WpfTelerik.Controls
{
    public class ValueCombobox : Control
    {
        /// <summary>
        /// These fields are assigned in the static constructor rather than inline, and all of them
        /// are registered before the default style key is overridden.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty;
        public static readonly DependencyProperty SelectedValueProperty;
        public static readonly DependencyProperty SelectedIndexProperty;
        public static readonly DependencyProperty SelectedItemProperty;
        public static readonly DependencyProperty DisplayMemberPathProperty;
        public static readonly DependencyProperty SelectedValuePathProperty;
        public static readonly DependencyProperty TitelProperty;
        public static readonly DependencyProperty UnitProperty;
        public static readonly DependencyProperty ValueMinWidthProperty;
        public static readonly DependencyProperty ValueEmptyTextProperty;
        public static readonly DependencyProperty ValueIsEditableProperty;
        public static readonly DependencyProperty ValueTextProperty;
        public static readonly DependencyProperty LabelWidthProperty;
        public static readonly DependencyProperty ItemTemplateProperty;
        public static readonly DependencyProperty SelectionBoxTemplateProperty;

        /// <summary>
        /// This is the content shown by the value presenter, which the template displays instead of
        /// the combo box depending on ValueIsEditable.
        /// </summary>
        public string ValueText
        {
            get => (string) GetValue(ValueTextProperty);
            set => SetValue(ValueTextProperty, value);
        }

        public bool ValueIsEditable
        {
            get => (bool) GetValue(ValueIsEditableProperty);
            set => SetValue(ValueIsEditableProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate SelectionBoxTemplate
        {
            get => (DataTemplate)GetValue(SelectionBoxTemplateProperty);
            set => SetValue(SelectionBoxTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public object DisplayMemberPath
        {
            get => GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public object SelectedValuePath
        {
            get => GetValue(SelectedValuePathProperty);
            set => SetValue(SelectedValuePathProperty, value);
        }

        public object SelectedValue
        {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public int SelectedIndex
        {
            get => (int) GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public string Titel
        {
            get => (string) GetValue(TitelProperty);
            set => SetValue(TitelProperty, value);
        }

        public string Unit
        {
            get => (string) GetValue(UnitProperty);
            set => SetValue(UnitProperty, value);
        }

        public double ValueMinWidth
        {
            get => (double) GetValue(ValueMinWidthProperty);
            set => SetValue(ValueMinWidthProperty, value);
        }

        public string ValueEmptyText
        {
            get => (string) GetValue(ValueEmptyTextProperty);
            set => SetValue(ValueEmptyTextProperty, value);
        }

        public double LabelWidth
        {
            get => (double) GetValue(LabelWidthProperty);
            set => SetValue(LabelWidthProperty, value);
        }

        /// <summary>
        /// The value is recomputed on every read and is never stored. For example, a Unit of "mm"
        /// gives Visible, while a null or empty Unit gives Collapsed.
        /// </summary>
        public Visibility UnitVisibility
        {
            get
            {
                if(!string.IsNullOrEmpty(Unit))
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Overriding DefaultStyleKey makes WPF resolve the implicit Style that targets
        /// ValueCombobox. Without that style the Control has no template and renders nothing.
        /// </summary>
        static ValueCombobox()
        {

            ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ValueCombobox));

            // SelectedValue and SelectedItem bind two-way by default, so a plain binding on the
            // outer control receives the user's choice. SelectedIndex and the other properties are
            // one-way unless Mode=TwoWay is set.
            SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(object), typeof(ValueCombobox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            // SelectedIndex starts at 0 rather than -1, and the template binds it onto the inner
            // combo box.
            SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ValueCombobox), new PropertyMetadata(0));

            SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ValueCombobox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


            DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(IEnumerable), typeof(ValueCombobox));
            SelectedValuePathProperty = DependencyProperty.Register("SelectedValuePath", typeof(IEnumerable), typeof(ValueCombobox));

            TitelProperty = DependencyProperty.Register("Titel", typeof(string), typeof(ValueCombobox));

            UnitProperty = DependencyProperty.Register("Unit", typeof(string), typeof(ValueCombobox));

            // The 50.0 default is used as the MinWidth of both the value presenter and the inner
            // combo box, so both sides of the ValueIsEditable switch share one minimum width.
            ValueMinWidthProperty = DependencyProperty.Register("ValueMinWidth", typeof(double), typeof(ValueCombobox), new PropertyMetadata(50.0));

            ValueEmptyTextProperty = DependencyProperty.Register("ValueEmptyText", typeof(string), typeof(ValueCombobox));

            ValueIsEditableProperty = DependencyProperty.Register("ValueIsEditable", typeof(bool), typeof(ValueCombobox), new PropertyMetadata(false));

            ValueTextProperty = DependencyProperty.Register("ValueText", typeof(string), typeof(ValueCombobox), new PropertyMetadata(null));

            // No metadata is given, so the default is 0.0, and the template binds the title
            // label's Width to this value; the label gets zero width until LabelWidth is set.
            LabelWidthProperty = DependencyProperty.Register("LabelWidth", typeof(double), typeof(ValueCombobox));

            ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ValueCombobox));

            SelectionBoxTemplateProperty = DependencyProperty.Register("SelectionBoxTemplate", typeof(DataTemplate), typeof(ValueCombobox));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ValueCombobox), new FrameworkPropertyMetadata(typeof(ValueCombobox)));
        }

        /// <summary>
        /// This is valid only after the template is applied and laid out. Before that,
        /// Template.FindName yields null or the template is absent, and reading the property
        /// throws. The right margin is the control's width minus the title width and the combo box
        /// width, each rounded up, minus 8.
        /// </summary>
        public Thickness ErrorIndicatorMargin
        {
            get
            {
                // The ValueCombobox can contain a text block (title label) and the combobox (part combobox)
                var contentWidth = this.ActualWidth - System.Math.Ceiling(((TextBlock)this.Template.FindName("TitelLabel", this)).ActualWidth)
                                   - System.Math.Ceiling(((TalrovelComboBox)this.Template.FindName("PART_ComboBox", this)).ActualWidth)
                                   - 8;

                // For example, with ActualWidth 300, a title 120.4 wide (rounded to 121) and a
                // combo box 80.2 wide (rounded to 81), the right margin is 300 − 121 − 81 − 8 =
                // 90. It becomes negative when those parts are wider than the control.
                return new Thickness(2, 2, contentWidth, 2);
            }
        }
    }
}
