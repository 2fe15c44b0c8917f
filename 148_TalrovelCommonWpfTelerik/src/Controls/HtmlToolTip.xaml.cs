/*
 * Shows an HTML string as a FlowDocument inside a scroll viewer and opens any hyperlink it
 * contains through the shell. Each time Html changes, HtmlChanged converts the HTML to XAML,
 * parses it into a FlowDocument, and walks the document's logical tree to attach a navigate
 * handler to every Hyperlink. The whole document is rebuilt on each change, so handlers never
 * carry over between documents.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Navigation;
using HTMLConverter;

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Interaction logic for HtmlToolTip.xaml
    /// </summary>
    public partial class HtmlToolTip : UserControl
    {
        /// <summary>
        /// The default is an empty string. Because the change callback fires only when the value
        /// actually changes, no document is built until Html is set.
        /// </summary>
        public static readonly DependencyProperty HtmlProperty = DependencyProperty.Register(
            "Html", typeof(string), typeof(HtmlToolTip), new FrameworkPropertyMetadata(string.Empty, HtmlChanged));

        public HtmlToolTip()
        {
            InitializeComponent();
        }

        public string Html
        {
            get => (string) GetValue(HtmlProperty);
            set => SetValue(HtmlProperty, value);
        }


        private static void HtmlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as HtmlToolTip;
            if (control == null)
            {
                return;
            }

            control.FlowDocumentScrollViewer.Document = Convert((string)e.NewValue);
        }

        private static FlowDocument Convert(string html)
        {
            // A null Html is treated as an empty string. If the parsed XAML has no FlowDocument
            // root, null is returned and the viewer is cleared.
            var document = XamlReader.Parse(HtmlToXamlConverter.ConvertHtmlToXaml(html ?? string.Empty, true)) as FlowDocument;
            if (document == null)
            {
                return null;
            }

            SubscribeToAllHyperlinks(document);

            return document;
        }

        private static void SubscribeToAllHyperlinks(FlowDocument flowDocument)
        {
            foreach (var link in GetVisuals(flowDocument).OfType<Hyperlink>())
            {
                link.RequestNavigate += LinkRequestNavigate;
            }
        }

        /// <summary>
        /// This walks the tree depth-first, yielding each child before its descendants. Logical
        /// children that are not DependencyObjects, such as plain strings, are skipped, and so are
        /// their subtrees.
        /// </summary>
        private static IEnumerable<DependencyObject> GetVisuals(DependencyObject root)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(root).OfType<DependencyObject>())
            {
                yield return child;
                foreach (var descendants in GetVisuals(child))
                    yield return descendants;
            }
        }

        /// <summary>
        /// The absolute URI is handed to Process.Start, which opens it in the system's default
        /// handler. Setting Handled stops the event from routing further.
        /// </summary>
        private static void LinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }
    }
}
