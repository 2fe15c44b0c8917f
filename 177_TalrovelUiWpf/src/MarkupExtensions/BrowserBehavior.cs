/*
 * Adds an attached Html string property to WebBrowser. Each change loads the new value as the page
 * content through NavigateToString, so bound HTML text is displayed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Ui.Wpf.MarkupExtensions
{
    public static class BrowserBehavior
    {
        // Using a DependencyProperty as the backing store for Html.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HtmlProperty =
            DependencyProperty.RegisterAttached("Html", typeof(string), typeof(BrowserBehavior),
               new FrameworkPropertyMetadata (OnHtmlChanged));

        [AttachedPropertyBrowsableForType(typeof(WebBrowser))]
        public static string GetHtml(WebBrowser d)
        {
            return (string)d.GetValue(HtmlProperty);
        }

        public static void SetHtml(WebBrowser d, string value)
        {
            d.SetValue(HtmlProperty, value);
        }
  
        private static void OnHtmlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On any element other than a WebBrowser, the value is stored but has no effect.
            var webBrowser = d as WebBrowser;
            var html       = e.NewValue as string;

            if (webBrowser != null)
            {
               // Null or empty HTML is replaced by a single space, so the browser still navigates,
               // to a blank page, instead of being given no content.
               webBrowser.NavigateToString(string.IsNullOrEmpty(html) ? " " : html);
            }
        }
    }
}
