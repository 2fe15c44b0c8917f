// Stand-in for the HTML-to-XAML converter (HTMLConverter.HtmlToXamlConverter), which no registry serves:
// turns the paragraphs, line breaks, bold, italic, underlined, span and link markup of an HTML string
// into the XAML of a FlowDocument (or Section); other tags are dropped and their text kept.
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace HTMLConverter
{
    public static class HtmlToXamlConverter
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        private static readonly Dictionary<string, string> InlineElements = new Dictionary<string, string>
        {
            { "b", "Bold" }, { "strong", "Bold" }, { "i", "Italic" }, { "em", "Italic" },
            { "u", "Underline" }, { "span", "Span" }, { "a", "Hyperlink" }
        };

        private static readonly HashSet<string> BlockElements = new HashSet<string>
        {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "ul", "ol", "table", "tr", "body", "html"
        };

        private static readonly Regex Token = new Regex(@"<!--.*?-->|<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>|<[^>]*>|([^<]+)", RegexOptions.Singleline);

        private static readonly Regex Href = new Regex("href\\s*=\\s*[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase);

        public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            var root = asFlowDocument ? "FlowDocument" : "Section";
            var xaml = new StringBuilder();
            var openInlines = new Stack<string>();
            var inParagraph = false;

            void OpenParagraph()
            {
                if (!inParagraph)
                {
                    xaml.Append("<Paragraph>");
                    inParagraph = true;
                }
            }

            void CloseParagraph()
            {
                if (inParagraph)
                {
                    while (openInlines.Count > 0)
                    {
                        xaml.Append("</").Append(openInlines.Pop()).Append('>');
                    }
                    xaml.Append("</Paragraph>");
                    inParagraph = false;
                }
            }

            xaml.Append('<').Append(root).Append(" xmlns=\"").Append(XamlNamespace).Append("\">");
            foreach (Match token in Token.Matches(htmlString ?? string.Empty))
            {
                if (token.Groups[4].Success)
                {
                    var text = WebUtility.HtmlDecode(token.Groups[4].Value);
                    if (text.Trim().Length > 0 || inParagraph)
                    {
                        OpenParagraph();
                        xaml.Append(SecurityElement.Escape(text));
                    }
                    continue;
                }
                if (!token.Groups[2].Success)
                {
                    continue;
                }

                var tag = token.Groups[2].Value.ToLowerInvariant();
                var isClosing = token.Groups[1].Value == "/";
                if (tag == "br")
                {
                    OpenParagraph();
                    xaml.Append("<LineBreak />");
                }
                else if (BlockElements.Contains(tag))
                {
                    // In this stub, headings, divs, lists and tables only end the current
                    // paragraph. The sample converter of that name builds List, ListItem, Table
                    // and other block elements from them.
                    CloseParagraph();
                }
                else if (InlineElements.TryGetValue(tag, out var element))
                {
                    if (!isClosing)
                    {
                        OpenParagraph();
                        // Only the href attribute of a link is read. Style and other attributes
                        // are ignored here, while the sample converter turns their CSS into
                        // formatting.
                        var href = tag == "a" ? Href.Match(token.Groups[3].Value) : Match.Empty;
                        xaml.Append('<').Append(element);
                        if (href.Success)
                        {
                            xaml.Append(" NavigateUri=\"").Append(SecurityElement.Escape(WebUtility.HtmlDecode(href.Groups[1].Value))).Append('"');
                        }
                        xaml.Append('>');
                        openInlines.Push(element);
                    }
                    else if (openInlines.Contains(element))
                    {
                        string closed;
                        do
                        {
                            closed = openInlines.Pop();
                            xaml.Append("</").Append(closed).Append('>');
                        }
                        while (closed != element);
                    }
                }
            }
            CloseParagraph();
            xaml.Append("</").Append(root).Append('>');
            return xaml.ToString();
        }
    }
}
