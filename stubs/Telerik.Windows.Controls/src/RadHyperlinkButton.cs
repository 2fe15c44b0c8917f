// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): a button that opens its NavigateUri
// with the system's handler when clicked and remembers that it was visited.
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadHyperlinkButton : Button
    {
        public static readonly DependencyProperty NavigateUriProperty =
            DependencyProperty.Register(nameof(NavigateUri), typeof(Uri), typeof(RadHyperlinkButton));

        public Uri NavigateUri
        {
            get => (Uri)GetValue(NavigateUriProperty);
            set => SetValue(NavigateUriProperty, value);
        }

        public bool IsVisited { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri == null)
                return;
            Process.Start(new ProcessStartInfo { FileName = NavigateUri.AbsoluteUri, UseShellExecute = true });
            IsVisited = true;
        }
    }
}
