/*
 * Shows either supplied HTML or an article page in an embedded browser, driven by three dependency
 * properties. Changing HtmlText clears the browser address and pushes the HTML. Changing
 * RalmeriaHost or ProductId clears HtmlText, then points the browser at the address GetUrl builds
 * from the host and a "manufacturer;article" ProductId, or at null if that id is malformed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.BrowserControl
{
    /// <summary>
    /// Interaction logic for RalmeriaViewerControl.xaml
    /// </summary>
    public partial class RalmeriaViewerControl : UserControl, System.IDisposable
    {
        private const string DefaultRalmeriaHost = "https://ralmeria.de/";

        /// <summary>
        /// Setting HtmlText displays that HTML. Setting RalmeriaHost or ProductId clears HtmlText and
        /// loads the article page.
        /// </summary>
        public static readonly DependencyProperty HtmlTextProperty =
          DependencyProperty.Register ("HtmlText", typeof (string), typeof (RalmeriaViewerControl),
            new PropertyMetadata ("", OnHtmlTextChanged));

        public static readonly DependencyProperty RalmeriaHostProperty =
            DependencyProperty.Register("RalmeriaHost", typeof(string), typeof(RalmeriaViewerControl),
                new PropertyMetadata(DefaultRalmeriaHost, OnRalmeriaHostChanged));

        public static readonly DependencyProperty ProductIdProperty =
            DependencyProperty.Register("ProductId", typeof(string), typeof(RalmeriaViewerControl),
                new PropertyMetadata("", OnProductIdChanged));

        /// <summary>
        /// Configures the inner BrowserControl once InitializeComponent has created it: no address
        /// box, no context menu, and external links opened in the default browser.
        /// </summary>
        public RalmeriaViewerControl ()
        {
            InitializeComponent ();

            BrowserControl.IsUrlBoxVisible = false;
            BrowserControl.IsContextMenuEnabled = false;

            BrowserControl.OpenExternalsInDefaultBrowser = true;
        }

        public string HtmlText
        {
            get => (string)GetValue(HtmlTextProperty);
            set => SetValue(HtmlTextProperty, value);
        }

        public string RalmeriaHost
        {
            get => (string)GetValue(RalmeriaHostProperty);
            set => SetValue(RalmeriaHostProperty, value);
        }

        public string ProductId
        {
            get => (string)GetValue(ProductIdProperty);
            set => SetValue(ProductIdProperty, value);
        }

        public void Dispose()
        {
            BrowserControl.Dispose();
        }

        private static void OnHtmlTextChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var c = (RalmeriaViewerControl)d;

            // Address is cleared first so the browser shows the given HTML rather than the
            // previous page.
            c.BrowserControl.Address = null;
            c.BrowserControl.HtmlText = c.HtmlText;
        }

        private static void OnRalmeriaHostChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var c = (RalmeriaViewerControl)d;

            // This must come before Address is set. If HtmlText held text, this assignment runs
            // OnHtmlTextChanged, which nulls Address, so setting Address first would be undone.
            c.HtmlText = null;
            c.BrowserControl.Address = c.GetUrl();
        }

        private static void OnProductIdChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var c = (RalmeriaViewerControl)d;

            // Same order as in OnRalmeriaHostChanged. A null from GetUrl leaves the browser with
            // no address.
            c.HtmlText = null;
            c.BrowserControl.Address = c.GetUrl();
        }

        private string GetUrl()
        {
            if (string.IsNullOrWhiteSpace(ProductId))
            {
                return null;
            }

            // Only the first semicolon splits, so "abc;x;y" gives manufacturer "abc" and article
            // "x;y", which escaping turns into "x%3By".
            var semicolon = ProductId.IndexOf(';');

            // Covers both a missing semicolon (-1) and one at position 0, so ";x" returns null.
            if (semicolon <= 0)
            {
                return null;
            }

            // Only the manufacturer is lowercased; the article keeps its case.
            var manf = ProductId.Substring(0, semicolon).ToLower();
            var art = ProductId.Substring(semicolon + 1);

            // Catches a manufacturer made only of spaces, such as "  ;x".
            if (string.IsNullOrWhiteSpace(manf))
            {
                return null;
            }

            // Catches a trailing semicolon, such as "abc;", which leaves the article empty.
            if (string.IsNullOrWhiteSpace(art))
            {
                return null;
            }

            // RalmeriaHost is joined without adding a slash, so it must end with "/". Both parts are
            // escaped, so "abc;a/b" becomes ".../article/abc/a%2Fb".
            return $"{RalmeriaHost}article/{Uri.EscapeDataString(manf)}/{Uri.EscapeDataString(art)}";
        }

    }
}
