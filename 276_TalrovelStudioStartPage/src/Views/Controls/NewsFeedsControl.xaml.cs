/*
 * User control with a bindable Uri dependency property, so the start page can set the news feed
 * address through data binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.StartPage.Views.Controls
{
    /// <summary>
    /// Interaction logic for NewsFeedsControl.xaml
    /// </summary>
    public partial class NewsFeedsControl : UserControl
    {
        public NewsFeedsControl()
        {
            InitializeComponent();
        }

        public Uri Uri
        {
            get { return (Uri)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        /// <summary>
        /// Registered with a change callback, so every change of the value, including one made
        /// through a binding, calls OnUriChanged with the old and new values.
        /// </summary>
        public static readonly DependencyProperty UriProperty =
                DependencyProperty.Register("Uri", typeof(Uri), typeof(NewsFeedsControl), new PropertyMetadata(new PropertyChangedCallback(OnUriChanged)));

        private static void OnUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NewsFeedsControl ctrl = (NewsFeedsControl)d;
            Uri oldValue = (Uri)e.OldValue;
            Uri newValue = (Uri)e.NewValue;
        }
    }
}
