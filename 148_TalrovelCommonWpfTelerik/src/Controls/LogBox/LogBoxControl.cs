/*
 * A read-only log text box: each written line is appended as a paragraph in the given colour (the
 * foreground when none is given) and scrolled into view. Its context menu hands the whole text to
 * the print service that the host sets; without one, printing does nothing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Talrovel.Common.WpfTelerik.Controls.LogBox
{
    /// <summary>
    /// All four public write methods lead to the private WriteLine(string, Color?), which is the
    /// only place that adds paragraphs to the document.
    /// </summary>
    public class LogBoxControl : UserControl
    {
        private readonly RichTextBox _textBox;

        public LogBoxControl()
        {
            // A page width of 10000 keeps long lines from wrapping, so the horizontal scroll bar
            // shows them whole, and Consolas lines up columns.
            _textBox = new RichTextBox
            {
                IsReadOnly = true,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                FontFamily = new FontFamily("Consolas"),
                Document = new FlowDocument { PageWidth = 10000 }
            };

            var printItem = new MenuItem { Header = "Drucken" };
            printItem.Click += (s, e) => Print();
            var clearItem = new MenuItem { Header = "Leeren" };
            clearItem.Click += (s, e) => Clear();
            _textBox.ContextMenu = new ContextMenu { Items = { printItem, clearItem } };

            Content = _textBox;
        }

        public ILogBoxPrintService LogBoxPrintService { get; set; }

        public string Text => new TextRange(_textBox.Document.ContentStart, _textBox.Document.ContentEnd).Text;

        public void Clear()
        {
            _textBox.Document.Blocks.Clear();
        }

        public void WriteLine(string line)
        {
            // Passing null picks the private Color? overload, because null cannot bind to Color;
            // no foreground is set, so the paragraph keeps the box's colour.
            WriteLine(line, null);
        }

        public void WriteLine(string line, Color c)
        {
            // The cast is required: without it the call would bind back to this same overload and
            // recurse without end.
            WriteLine(line, (Color?)c);
        }

        public void WriteLines(IEnumerable<string> lines)
        {
            foreach (var line in lines)
            {
                WriteLine(line, null);
            }
        }

        public void WriteLines(IEnumerable<string> lines, Color c)
        {
            foreach (var line in lines)
            {
                WriteLine(line, (Color?)c);
            }
        }

        public void Print()
        {
            LogBoxPrintService?.Print(Text);
        }

        private void WriteLine(string line, Color? c)
        {
            // A zero margin removes the default spacing between FlowDocument paragraphs, so each
            // log line sits directly under the one before.
            var paragraph = new Paragraph(new Run(line)) { Margin = new Thickness(0) };
            if (c.HasValue)
            {
                paragraph.Foreground = new SolidColorBrush(c.Value);
            }

            _textBox.Document.Blocks.Add(paragraph);
            _textBox.ScrollToEnd();
        }
    }
}
