/*
 * Search box control whose text is exposed through the SearchString dependency property, with a
 * watermark prompt in WatermarkText. ClearSearchStringCommand, created in the constructor, resets
 * SearchString to an empty string.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Graphics;
using Talrovel.Common.UiServices;
using Talrovel.Ui.Wpf.Commands;
using System.Windows.Input;
using System.Windows.Threading;
using Talrovel.Common.I18n;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    /// <summary>
    /// Interaction logic for SearchTextBox.xaml
    /// </summary>
    public partial class SearchTextBox : UserControl
    {
        /// <summary>
        /// The German prompt is the default value and applies until a style, binding or local value
        /// overrides it.
        /// </summary>
        public static readonly DependencyProperty WatermarkTextProperty = DependencyProperty.Register(
                                "WatermarkText", typeof(string), typeof(SearchTextBox), new PropertyMetadata("Geben Sie hier einen Suchbegriff ein um ein Bauteil zu finden"));

        public string WatermarkText
        {
            get { return (string)GetValue(WatermarkTextProperty); }
            set { SetValue(WatermarkTextProperty, value); }
        }

        /// <summary>
        /// Defaults to null, so an untouched box and a cleared box hold different values.
        /// </summary>
        public static readonly DependencyProperty SearchStringProperty = DependencyProperty.Register(
                                "SearchString", typeof(string), typeof(SearchTextBox), new PropertyMetadata(null));

        public string SearchString
        {
            get { return (string)GetValue(SearchStringProperty); }
            set { SetValue(SearchStringProperty, value); }
        }

        public SearchTextBox()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, and the property raises no change notification.
            ClearSearchStringCommand = new DelegateCommand(ClearSearchString);
        }

        public ICommand ClearSearchStringCommand { get; set; }

        private void ClearSearchString()
        {
            // Sets an empty string, not null, so bindings to SearchString receive a value change.
            SearchString = string.Empty;
        }


    }
}
